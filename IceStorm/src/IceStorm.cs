/*
 * Defines the wire types of a publish/subscribe topic service: a link record, four exceptions that
 * each carry one name, marshaling helpers for link sequences, string maps and topic maps, and a
 * client proxy for remote topics. Values go out through the write helpers into a BasicStream and
 * come back through the matching read helpers, which must consume fields in exactly the order they
 * were written. The proxy passes each call to a delegate from its base class and retries local
 * failures under a counter that the base class advances. Topic references inside records and maps
 * are marshaled through TopicPrxHelper's static __write and __read.
 */
namespace IceStorm
{

/// <summary>
/// Value type for one link: the target topic proxy, a name and a cost. Because it is a struct,
/// assigning it or storing it in an array copies all three fields, and equality compares them one
/// by one.
/// </summary>
public struct LinkInfo
{
    /// <summary>
    /// May be null; __read yields null when the stream holds a null proxy.
    /// </summary>
    public TopicPrx theTopic;

    public string name;

    /// <summary>
    /// Written as a 32-bit int with no range check, so any int value, negative included, passes
    /// through unchanged.
    /// </summary>
    public int cost;

    /// <summary>
    /// Hash and equality use the same three fields, so equal values always hash alike. A null topic
    /// or name is skipped and adds nothing to the hash.
    /// </summary>
    public override int GetHashCode()
    {
        int h_ = 0;
        if(theTopic != null)
        {
            h_ = 5 * h_ + theTopic.GetHashCode();
        }
        if(name != null)
        {
            h_ = 5 * h_ + name.GetHashCode();
        }
        // Example: with a null topic, a name hashing to 2 and cost 3, h_ stays 0, becomes 5*0+2=2,
        // then 5*2+3=13.
        h_ = 5 * h_ + cost.GetHashCode();
        return h_;
    }

    public override bool Equals(object other_)
    {
        if(object.ReferenceEquals(this, other_))
        {
            return true;
        }
        // Null and any boxed value of another type give false here, before any field is compared.
        if(!(other_ is LinkInfo))
        {
            return false;
        }

        LinkInfo o_ = (LinkInfo)other_;
        // Topic proxies are compared with their own Equals, and two null topics count as equal.
        if(!(theTopic == null ? o_.theTopic == null : theTopic.Equals(o_.theTopic)))
        {
            return false;
        }
        if(!(name == null ? o_.name == null : name.Equals(o_.name)))
        {
            return false;
        }
        if(!cost.Equals(o_.cost))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(LinkInfo lhs_, LinkInfo rhs_)
    {
        return object.ReferenceEquals(lhs_, null) ? object.ReferenceEquals(rhs_, null) : lhs_.Equals(rhs_);
    }

    /// <summary>
    /// Both operators route through the static Equals, so == and != give the same answers as the
    /// instance Equals.
    /// </summary>
    public static bool operator==(LinkInfo lhs_, LinkInfo rhs_)
    {
        return Equals(lhs_, rhs_);
    }

    public static bool operator!=(LinkInfo lhs_, LinkInfo rhs_)
    {
        return !Equals(lhs_, rhs_);
    }

    /// <summary>
    /// The order topic, name, cost is the wire layout; __read below must read in this same order or
    /// every later field shifts.
    /// </summary>
    public void __write(IceInternal.BasicStream ostr__)
    {
        TopicPrxHelper.__write(ostr__, theTopic);
        ostr__.writeString(name);
        ostr__.writeInt(cost);
    }

    /// <summary>
    /// Overwrites all three fields of this instance. LinkInfoSeqHelper.read calls it directly on
    /// array elements, which fills them in place.
    /// </summary>
    public void __read(IceInternal.BasicStream istr__)
    {
        theTopic = TopicPrxHelper.__read(istr__);
        name = istr__.readString();
        cost = istr__.readInt();
    }
}

/// <summary>
/// User exception carrying a link name. Equality and hashing look only at name and ignore the
/// message and any inner cause, so two instances with the same name are equal.
/// </summary>
public class LinkExists : Ice.UserException
{
    /// <summary>
    /// With no message given, the constructor passes _dflt, the type's short name, as the message.
    /// </summary>
    public LinkExists() : base(_dflt)
    {
    }

    public LinkExists(string message) : base(message)
    {
    }

    public LinkExists(System.Exception ice_cause) : base(_dflt, ice_cause)
    {
    }

    public LinkExists(string message, System.Exception ice_cause) : base(message, ice_cause)
    {
    }

    public string name;

    public override int GetHashCode()
    {
        int h_ = 0;
        if(name != null)
        {
            h_ = 5 * h_ + name.GetHashCode();
        }
        return h_;
    }

    /// <summary>
    /// Null gives false, but an object of any other type throws ArgumentException instead of
    /// returning false, so this must not be used in mixed-type collections.
    /// </summary>
    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        if(!(__other is LinkExists))
        {
            throw new System.ArgumentException("expected argument of type `LinkExists'", "__other");
        }

        LinkExists o__ = (LinkExists)__other;
        if(!(name == null ? o__.name == null : name.Equals(o__.name)))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(LinkExists lhs__, LinkExists rhs__)
    {
        return object.ReferenceEquals(lhs__, null) ? object.ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
    }

    public static bool operator==(LinkExists lhs__, LinkExists rhs__)
    {
        return Equals(lhs__, rhs__);
    }

    public static bool operator!=(LinkExists lhs__, LinkExists rhs__)
    {
        return !Equals(lhs__, rhs__);
    }

    #region Marshaling support

    /// <summary>
    /// Layout: the type-id string first, then one slice holding only name. The matching __read
    /// expects the slice right after that string.
    /// </summary>
    public override void __write(IceInternal.BasicStream ostr__)
    {
        ostr__.writeString("::IceStorm::LinkExists");
        ostr__.startWriteSlice();
        ostr__.writeString(name);
        ostr__.endWriteSlice();
    }

    /// <summary>
    /// When rid__ is true, a leading string is read and discarded, consuming the type-id that
    /// __write puts first; when false, reading starts at the slice.
    /// </summary>
    public override void __read(IceInternal.BasicStream istr__, bool rid__)
    {
        if(rid__)
        {
            istr__.readString();
        }
        istr__.startReadSlice();
        name = istr__.readString();
        istr__.endReadSlice();
    }

    /// <summary>
    /// Both Ice.OutputStream and Ice.InputStream overloads always throw MarshalException, so this
    /// exception moves only through the BasicStream methods above.
    /// </summary>
    public override void __write(Ice.OutputStream ostr__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::LinkExists was not generated with stream support";
        throw ex__;
    }

    public override void __read(Ice.InputStream istr__, bool rid__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::LinkExists was not generated with stream support";
        throw ex__;
    }
    /// <summary>
    /// Reports false because the only state is a string, with no class instances to marshal.
    /// </summary>
    public override bool __usesClasses()
    {
        return false;
    }
    #endregion
    private static readonly string _dflt = "LinkExists";
}

/// <summary>
/// User exception carrying a link name, with the same equality, hashing and slice layout as
/// LinkExists but its own type-id string.
/// </summary>
public class NoSuchLink : Ice.UserException
{
    public NoSuchLink() : base(_dflt)
    {
    }

    public NoSuchLink(string message) : base(message)
    {
    }

    public NoSuchLink(System.Exception ice_cause) : base(_dflt, ice_cause)
    {
    }

    public NoSuchLink(string message, System.Exception ice_cause) : base(message, ice_cause)
    {
    }

    public string name;

    public override int GetHashCode()
    {
        int h_ = 0;
        if(name != null)
        {
            h_ = 5 * h_ + name.GetHashCode();
        }
        return h_;
    }

    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        // As with LinkExists, comparing with another type throws ArgumentException rather than
        // returning false.
        if(!(__other is NoSuchLink))
        {
            throw new System.ArgumentException("expected argument of type `NoSuchLink'", "__other");
        }

        NoSuchLink o__ = (NoSuchLink)__other;
        if(!(name == null ? o__.name == null : name.Equals(o__.name)))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(NoSuchLink lhs__, NoSuchLink rhs__)
    {
        return object.ReferenceEquals(lhs__, null) ? object.ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
    }

    public static bool operator==(NoSuchLink lhs__, NoSuchLink rhs__)
    {
        return Equals(lhs__, rhs__);
    }

    public static bool operator!=(NoSuchLink lhs__, NoSuchLink rhs__)
    {
        return !Equals(lhs__, rhs__);
    }

    #region Marshaling support

    public override void __write(IceInternal.BasicStream ostr__)
    {
        ostr__.writeString("::IceStorm::NoSuchLink");
        ostr__.startWriteSlice();
        ostr__.writeString(name);
        ostr__.endWriteSlice();
    }

    /// <summary>
    /// The string skipped when rid__ is true is the "::IceStorm::NoSuchLink" id written by __write.
    /// </summary>
    public override void __read(IceInternal.BasicStream istr__, bool rid__)
    {
        if(rid__)
        {
            istr__.readString();
        }
        istr__.startReadSlice();
        name = istr__.readString();
        istr__.endReadSlice();
    }

    public override void __write(Ice.OutputStream ostr__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::NoSuchLink was not generated with stream support";
        throw ex__;
    }

    public override void __read(Ice.InputStream istr__, bool rid__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::NoSuchLink was not generated with stream support";
        throw ex__;
    }
    public override bool __usesClasses()
    {
        return false;
    }
    #endregion
    private static readonly string _dflt = "NoSuchLink";
}

/// <summary>
/// User exception carrying a topic name; equality and hashing use name alone, and marshaling writes
/// the type-id and then a one-field slice.
/// </summary>
public class TopicExists : Ice.UserException
{
    public TopicExists() : base(_dflt)
    {
    }

    public TopicExists(string message) : base(message)
    {
    }

    public TopicExists(System.Exception ice_cause) : base(_dflt, ice_cause)
    {
    }

    public TopicExists(string message, System.Exception ice_cause) : base(message, ice_cause)
    {
    }

    public string name;

    public override int GetHashCode()
    {
        int h_ = 0;
        if(name != null)
        {
            h_ = 5 * h_ + name.GetHashCode();
        }
        return h_;
    }

    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        // Passing any other type throws ArgumentException; only null and matching types return a
        // bool.
        if(!(__other is TopicExists))
        {
            throw new System.ArgumentException("expected argument of type `TopicExists'", "__other");
        }

        TopicExists o__ = (TopicExists)__other;
        if(!(name == null ? o__.name == null : name.Equals(o__.name)))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(TopicExists lhs__, TopicExists rhs__)
    {
        return object.ReferenceEquals(lhs__, null) ? object.ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
    }

    public static bool operator==(TopicExists lhs__, TopicExists rhs__)
    {
        return Equals(lhs__, rhs__);
    }

    public static bool operator!=(TopicExists lhs__, TopicExists rhs__)
    {
        return !Equals(lhs__, rhs__);
    }

    #region Marshaling support

    public override void __write(IceInternal.BasicStream ostr__)
    {
        ostr__.writeString("::IceStorm::TopicExists");
        ostr__.startWriteSlice();
        ostr__.writeString(name);
        ostr__.endWriteSlice();
    }

    public override void __read(IceInternal.BasicStream istr__, bool rid__)
    {
        if(rid__)
        {
            istr__.readString();
        }
        istr__.startReadSlice();
        name = istr__.readString();
        istr__.endReadSlice();
    }

    /// <summary>
    /// Always throws; only BasicStream marshaling is supported for this type.
    /// </summary>
    public override void __write(Ice.OutputStream ostr__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::TopicExists was not generated with stream support";
        throw ex__;
    }

    public override void __read(Ice.InputStream istr__, bool rid__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::TopicExists was not generated with stream support";
        throw ex__;
    }
    public override bool __usesClasses()
    {
        return false;
    }
    #endregion
    private static readonly string _dflt = "TopicExists";
}

/// <summary>
/// User exception carrying a topic name, built like TopicExists apart from its type-id string.
/// </summary>
public class NoSuchTopic : Ice.UserException
{
    public NoSuchTopic() : base(_dflt)
    {
    }

    public NoSuchTopic(string message) : base(message)
    {
    }

    public NoSuchTopic(System.Exception ice_cause) : base(_dflt, ice_cause)
    {
    }

    public NoSuchTopic(string message, System.Exception ice_cause) : base(message, ice_cause)
    {
    }

    public string name;

    public override int GetHashCode()
    {
        int h_ = 0;
        if(name != null)
        {
            h_ = 5 * h_ + name.GetHashCode();
        }
        return h_;
    }

    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        // A mismatched type throws ArgumentException rather than giving false.
        if(!(__other is NoSuchTopic))
        {
            throw new System.ArgumentException("expected argument of type `NoSuchTopic'", "__other");
        }

        NoSuchTopic o__ = (NoSuchTopic)__other;
        if(!(name == null ? o__.name == null : name.Equals(o__.name)))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(NoSuchTopic lhs__, NoSuchTopic rhs__)
    {
        return object.ReferenceEquals(lhs__, null) ? object.ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
    }

    public static bool operator==(NoSuchTopic lhs__, NoSuchTopic rhs__)
    {
        return Equals(lhs__, rhs__);
    }

    public static bool operator!=(NoSuchTopic lhs__, NoSuchTopic rhs__)
    {
        return !Equals(lhs__, rhs__);
    }

    #region Marshaling support

    public override void __write(IceInternal.BasicStream ostr__)
    {
        ostr__.writeString("::IceStorm::NoSuchTopic");
        ostr__.startWriteSlice();
        ostr__.writeString(name);
        ostr__.endWriteSlice();
    }

    /// <summary>
    /// Reads back what __write wrote: an optional type-id string, then the slice with name.
    /// </summary>
    public override void __read(IceInternal.BasicStream istr__, bool rid__)
    {
        if(rid__)
        {
            istr__.readString();
        }
        istr__.startReadSlice();
        name = istr__.readString();
        istr__.endReadSlice();
    }

    public override void __write(Ice.OutputStream ostr__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::NoSuchTopic was not generated with stream support";
        throw ex__;
    }

    public override void __read(Ice.InputStream istr__, bool rid__)
    {
        Ice.MarshalException ex__ = new Ice.MarshalException();
        ex__.reason = "exception IceStorm::NoSuchTopic was not generated with stream support";
        throw ex__;
    }
    public override bool __usesClasses()
    {
        return false;
    }
    #endregion
    private static readonly string _dflt = "NoSuchTopic";
}

/// <summary>
/// Marshals arrays of LinkInfo as a size followed by each element in its own field order.
/// </summary>
public sealed class LinkInfoSeqHelper
{
    public static void write(IceInternal.BasicStream ostr__, LinkInfo[] v__)
    {
        // A null array is written as size 0, so it reads back as an empty array, not null.
        if(v__ == null)
        {
            ostr__.writeSize(0);
        }
        else
        {
            ostr__.writeSize(v__.Length);
            for(int i__ = 0; i__ < v__.Length; ++i__)
            {
                v__[i__].__write(ostr__);
            }
        }
    }

    public static LinkInfo[] read(IceInternal.BasicStream istr__)
    {
        LinkInfo[] v__;
        int sz__ = istr__.readSize();
        // The element count is handed to the stream before the array of that size is allocated;
        // checkSeq and endElement follow each element, and endSeq closes the sequence with the
        // same count.
        istr__.startSeq(sz__, 7);
        v__ = new LinkInfo[sz__];
        for(int i__ = 0; i__ < sz__; ++i__)
        {
            // Indexing a struct array gives direct access to the element, so __read fills the
            // default-initialized entry in place with no copy to store back.
            v__[i__].__read(istr__);
            istr__.checkSeq();
            istr__.endElement();
        }
        istr__.endSeq(sz__);
        return v__;
    }
}

/// <summary>
/// Marshals QoS, a map from string to string, as a size followed by key, value pairs in the map's
/// enumeration order.
/// </summary>
public sealed class QoSHelper
{
    public static void write(IceInternal.BasicStream ostr__, QoS v__)
    {
        if(v__ == null)
        {
            // A null map is written as size 0 and reads back as an empty QoS, not null.
            ostr__.writeSize(0);
        }
        else
        {
            ostr__.writeSize(v__.Count);
            foreach(System.Collections.DictionaryEntry e__ in v__)
            {
                // Keys and values are cast to string; an entry holding any other type makes the
                // cast throw InvalidCastException partway through the write.
                ostr__.writeString((string)e__.Key);
                ostr__.writeString((string)e__.Value);
            }
        }
    }

    public static QoS read(IceInternal.BasicStream istr__)
    {
        int sz__ = istr__.readSize();
        QoS r__ = new QoS();
        for(int i__ = 0; i__ < sz__; ++i__)
        {
            string key = istr__.readString();
            string value = istr__.readString();
            // Assigned by key through the indexer, so when a key repeats in the stream, the last
            // value read is the one kept.
            r__[key] = value;
        }
        return r__;
    }
}

/// <summary>
/// Client proxy for a remote topic. Every operation has an overload that supplies
/// __defaultContext() and one that takes an explicit context. Each loops: it obtains a delegate
/// from the base class, casts it to _TopicDel and forwards the call. A local failure sends the
/// running count to __handleException, which returns the next count. The loop ends only by
/// returning or by an exception leaving it.
/// </summary>
public sealed class TopicPrxHelper : Ice.ObjectPrxHelperBase, TopicPrx
{
    public  void
    destroy()
    {
        destroy(__defaultContext());
    }

    public  void
    destroy(Ice.Context context__)
    {
        // cnt__ starts at 0 on each call and carries the retry count between passes of the loop.
        int cnt__ = 0;
        while(true)
        {
            try
            {
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                del__.destroy(context__);
                return;
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // For destroy, a NonRepeatable failure is rethrown at once rather than retried.
                __rethrowException(ex__.get());
            }
            catch(Ice.LocalException ex__)
            {
                // Other local exceptions go to __handleException, which decides between another
                // pass and an escaping exception.
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  LinkInfo[]
    getLinkInfoSeq()
    {
        return getLinkInfoSeq(__defaultContext());
    }

    public  LinkInfo[]
    getLinkInfoSeq(Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                // The operation name is checked with __checkTwowayOnly before the delegate is
                // obtained; destroy, subscribe and unsubscribe skip this check.
                __checkTwowayOnly("getLinkInfoSeq");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                return del__.getLinkInfoSeq(context__);
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // Unlike destroy, a NonRepeatable failure here is unwrapped and handed to
                // __handleException, so this read may run again.
                cnt__ = __handleException(ex__.get(), cnt__);
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  string
    getName()
    {
        return getName(__defaultContext());
    }

    public  string
    getName(Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getName");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                return del__.getName(context__);
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // Same retry rule as getLinkInfoSeq: the NonRepeatable's inner exception counts
                // toward the retry limit.
                cnt__ = __handleException(ex__.get(), cnt__);
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  Ice.ObjectPrx
    getPublisher()
    {
        return getPublisher(__defaultContext());
    }

    public  Ice.ObjectPrx
    getPublisher(Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getPublisher");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                // Returns a plain Ice.ObjectPrx; callers must cast it to whatever interface they
                // publish on.
                return del__.getPublisher(context__);
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                cnt__ = __handleException(ex__.get(), cnt__);
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  void
    link(TopicPrx linkTo, int cost)
    {
        link(linkTo, cost, __defaultContext());
    }

    public  void
    link(TopicPrx linkTo, int cost, Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("link");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                // linkTo and cost pass to the delegate unchanged; no check of cost or of a null
                // target is made on this side.
                del__.link(linkTo, cost, context__);
                return;
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // A NonRepeatable failure on link is rethrown, not retried.
                __rethrowException(ex__.get());
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  void
    subscribe(QoS theQoS, Ice.ObjectPrx subscriber)
    {
        subscribe(theQoS, subscriber, __defaultContext());
    }

    public  void
    subscribe(QoS theQoS, Ice.ObjectPrx subscriber, Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                // Unlike link and unlink, subscribe makes no two-way check before sending.
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                del__.subscribe(theQoS, subscriber, context__);
                return;
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // As with destroy and link, a NonRepeatable failure ends the call without a retry.
                __rethrowException(ex__.get());
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  void
    unlink(TopicPrx linkTo)
    {
        unlink(linkTo, __defaultContext());
    }

    public  void
    unlink(TopicPrx linkTo, Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("unlink");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                del__.unlink(linkTo, context__);
                return;
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // unlink, like link, does not retry after a NonRepeatable failure.
                __rethrowException(ex__.get());
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  void
    unsubscribe(Ice.ObjectPrx subscriber)
    {
        unsubscribe(subscriber, __defaultContext());
    }

    public  void
    unsubscribe(Ice.ObjectPrx subscriber, Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicDel del__ = (_TopicDel)delBase__;
                del__.unsubscribe(subscriber, context__);
                return;
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // Unlike subscribe, unsubscribe passes a NonRepeatable failure to
                // __handleException, so the call can be sent again.
                cnt__ = __handleException(ex__.get(), cnt__);
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    /// <summary>
    /// Null gives null. A proxy that already implements TopicPrx is returned as it is, with no
    /// remote call. Otherwise ice_isA asks the remote object whether it is a topic, and only a yes
    /// yields a new helper copied from b__; a no gives null.
    /// </summary>
    public static TopicPrx checkedCast(Ice.ObjectPrx b__)
    {
        if(b__ == null)
        {
            return null;
        }
        if(b__ is TopicPrx)
        {
            return (TopicPrx)b__;
        }
        if(b__.ice_isA("::IceStorm::Topic"))
        {
            TopicPrxHelper h__ = new TopicPrxHelper();
            h__.__copyFrom(b__);
            return h__;
        }
        return null;
    }

    public static TopicPrx checkedCast(Ice.ObjectPrx b__, Ice.Context ctx__)
    {
        if(b__ == null)
        {
            return null;
        }
        if(b__ is TopicPrx)
        {
            return (TopicPrx)b__;
        }
        // Same as the overload above, except that ctx__ goes with the ice_isA request.
        if(b__.ice_isA("::IceStorm::Topic", ctx__))
        {
            TopicPrxHelper h__ = new TopicPrxHelper();
            h__.__copyFrom(b__);
            return h__;
        }
        return null;
    }

    public static TopicPrx checkedCast(Ice.ObjectPrx b__, string f__)
    {
        if(b__ == null)
        {
            return null;
        }
        // The facet overloads always build a new facet proxy and query it, even if b__ already
        // implements TopicPrx. A missing facet is caught and gives null instead of an exception.
        Ice.ObjectPrx bb__ = b__.ice_newFacet(f__);
        try
        {
            if(bb__.ice_isA("::IceStorm::Topic"))
            {
                TopicPrxHelper h__ = new TopicPrxHelper();
                h__.__copyFrom(bb__);
                return h__;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static TopicPrx checkedCast(Ice.ObjectPrx b__, string f__, Ice.Context ctx__)
    {
        if(b__ == null)
        {
            return null;
        }
        // As above, with ctx__ sent on the ice_isA request; FacetNotExistException is still turned
        // into null.
        Ice.ObjectPrx bb__ = b__.ice_newFacet(f__);
        try
        {
            if(bb__.ice_isA("::IceStorm::Topic", ctx__))
            {
                TopicPrxHelper h__ = new TopicPrxHelper();
                h__.__copyFrom(bb__);
                return h__;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    /// <summary>
    /// Makes no remote check: any non-null proxy is wrapped in a new helper, so a wrong type only
    /// shows up when an operation is called.
    /// </summary>
    public static TopicPrx uncheckedCast(Ice.ObjectPrx b__)
    {
        if(b__ == null)
        {
            return null;
        }
        TopicPrxHelper h__ = new TopicPrxHelper();
        h__.__copyFrom(b__);
        return h__;
    }

    public static TopicPrx uncheckedCast(Ice.ObjectPrx b__, string f__)
    {
        if(b__ == null)
        {
            return null;
        }
        // The facet variant wraps a new facet proxy without asking the server whether that facet
        // exists.
        Ice.ObjectPrx bb__ = b__.ice_newFacet(f__);
        TopicPrxHelper h__ = new TopicPrxHelper();
        h__.__copyFrom(bb__);
        return h__;
    }

    /// <summary>
    /// The base class calls these factories to get the delegate that each operation casts to
    /// _TopicDel; both return _TopicDel subclasses, so the cast in the operations holds for either.
    /// </summary>
    protected override Ice._ObjectDelM __createDelegateM()
    {
        return new _TopicDelM();
    }

    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _TopicDelD();
    }

    public static void __write(IceInternal.BasicStream ostr__, TopicPrx v__)
    {
        ostr__.writeProxy(v__);
    }

    /// <summary>
    /// A null proxy in the stream gives null; any other proxy is wrapped without an ice_isA check,
    /// so its type is trusted as written.
    /// </summary>
    public static TopicPrx __read(IceInternal.BasicStream istr__)
    {
        Ice.ObjectPrx proxy = istr__.readProxy();
        if(proxy != null)
        {
            TopicPrxHelper result = new TopicPrxHelper();
            result.__copyFrom(proxy);
            return result;
        }
        return null;
    }
}

/// <summary>
/// Marshals TopicDict, a map from string names to topic proxies, as a size followed by name, proxy
/// pairs.
/// </summary>
public sealed class TopicDictHelper
{
    public static void write(IceInternal.BasicStream ostr__, TopicDict v__)
    {
        if(v__ == null)
        {
            // A null map is written as size 0 and reads back as an empty TopicDict, not null.
            ostr__.writeSize(0);
        }
        else
        {
            ostr__.writeSize(v__.Count);
            foreach(System.Collections.DictionaryEntry e__ in v__)
            {
                ostr__.writeString((string)e__.Key);
                // Each value is cast to TopicPrx; a value of another non-null type throws
                // InvalidCastException during the write.
                TopicPrxHelper.__write(ostr__, (TopicPrx)e__.Value);
            }
        }
    }

    public static TopicDict read(IceInternal.BasicStream istr__)
    {
        int sz__ = istr__.readSize();
        TopicDict r__ = new TopicDict();
        for(int i__ = 0; i__ < sz__; ++i__)
        {
            string key = istr__.readString();
            TopicPrx value = TopicPrxHelper.__read(istr__);
            // A null proxy read from the stream is stored as a null value; a repeated key keeps
            // the last proxy read.
            r__[key] = value;
        }
        return r__;
    }
}
}
