/*
 * Client-side TopicManager proxy. Each operation runs through the current delegate inside a retry
 * loop, and static casts turn a generic proxy into this type. On each attempt the loop checks that
 * the call is twoway, gets a delegate from the base class and calls it. A local failure is passed
 * to __handleException with the attempt count, and if that returns, the loop tries again with the
 * updated count. The two protected factories supply the marshalling and collocated delegates the
 * base class works with.
 */
namespace IceStorm
{

/// <summary>
/// Client-side proxy for TopicManager, built like TopicPrxHelper: create is not retried after a
/// non-repeatable failure, the read-only calls may be.
/// </summary>
public sealed class TopicManagerPrxHelper : Ice.ObjectPrxHelperBase, TopicManagerPrx
{
    public  TopicPrx
    create(string name)
    {
        // Overloads without a context use __defaultContext, so both forms share one retry loop.
        return create(name, __defaultContext());
    }

    public  TopicPrx
    create(string name, Ice.Context context__)
    {
        // This attempt counter is passed through __handleException, and it starts at zero for
        // every call.
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("create");
                // A delegate is fetched anew on each attempt rather than kept across retries.
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicManagerDel del__ = (_TopicManagerDel)delBase__;
                return del__.create(name, context__);
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // The inner exception is passed out through __rethrowException, with no count and
                // no further attempt.
                __rethrowException(ex__.get());
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  TopicPrx
    retrieve(string name)
    {
        return retrieve(name, __defaultContext());
    }

    public  TopicPrx
    retrieve(string name, Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("retrieve");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicManagerDel del__ = (_TopicManagerDel)delBase__;
                return del__.retrieve(name, context__);
            }
            catch(IceInternal.NonRepeatable ex__)
            {
                // The inner exception is unwrapped and handled like any other local failure, so
                // __handleException decides whether another attempt is made.
                cnt__ = __handleException(ex__.get(), cnt__);
            }
            catch(Ice.LocalException ex__)
            {
                cnt__ = __handleException(ex__, cnt__);
            }
        }
    }

    public  TopicDict
    retrieveAll()
    {
        return retrieveAll(__defaultContext());
    }

    public  TopicDict
    retrieveAll(Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("retrieveAll");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicManagerDel del__ = (_TopicManagerDel)delBase__;
                return del__.retrieveAll(context__);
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

    public  Ice.SliceChecksumDict
    getSliceChecksums()
    {
        return getSliceChecksums(__defaultContext());
    }

    public  Ice.SliceChecksumDict
    getSliceChecksums(Ice.Context context__)
    {
        int cnt__ = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getSliceChecksums");
                Ice._ObjectDel delBase__ = __getDelegate();
                _TopicManagerDel del__ = (_TopicManagerDel)delBase__;
                return del__.getSliceChecksums(context__);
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

    public static TopicManagerPrx checkedCast(Ice.ObjectPrx b__)
    {
        if(b__ == null)
        {
            // A null proxy casts to null without a remote call.
            return null;
        }
        if(b__ is TopicManagerPrx)
        {
            // A proxy that already has this type is returned as it is, skipping the ice_isA round
            // trip.
            return (TopicManagerPrx)b__;
        }
        // Asks the target whether it supports the TopicManager type. If it does, a new helper
        // copies the proxy's state; if not, the cast yields null.
        if(b__.ice_isA("::IceStorm::TopicManager"))
        {
            TopicManagerPrxHelper h__ = new TopicManagerPrxHelper();
            h__.__copyFrom(b__);
            return h__;
        }
        return null;
    }

    public static TopicManagerPrx checkedCast(Ice.ObjectPrx b__, Ice.Context ctx__)
    {
        if(b__ == null)
        {
            return null;
        }
        if(b__ is TopicManagerPrx)
        {
            return (TopicManagerPrx)b__;
        }
        if(b__.ice_isA("::IceStorm::TopicManager", ctx__))
        {
            TopicManagerPrxHelper h__ = new TopicManagerPrxHelper();
            h__.__copyFrom(b__);
            return h__;
        }
        return null;
    }

    public static TopicManagerPrx checkedCast(Ice.ObjectPrx b__, string f__)
    {
        if(b__ == null)
        {
            return null;
        }
        // The facet form has no type shortcut: it builds a proxy for facet f__ and always asks
        // that proxy.
        Ice.ObjectPrx bb__ = b__.ice_newFacet(f__);
        try
        {
            if(bb__.ice_isA("::IceStorm::TopicManager"))
            {
                TopicManagerPrxHelper h__ = new TopicManagerPrxHelper();
                h__.__copyFrom(bb__);
                return h__;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        // A missing facet is reported as null, like a failed type check, and any other exception
        // from ice_isA propagates.
        return null;
    }

    public static TopicManagerPrx checkedCast(Ice.ObjectPrx b__, string f__, Ice.Context ctx__)
    {
        if(b__ == null)
        {
            return null;
        }
        Ice.ObjectPrx bb__ = b__.ice_newFacet(f__);
        try
        {
            if(bb__.ice_isA("::IceStorm::TopicManager", ctx__))
            {
                TopicManagerPrxHelper h__ = new TopicManagerPrxHelper();
                h__.__copyFrom(bb__);
                return h__;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static TopicManagerPrx uncheckedCast(Ice.ObjectPrx b__)
    {
        if(b__ == null)
        {
            return null;
        }
        // No remote check is made: every non-null proxy is wrapped, whatever the target's type.
        TopicManagerPrxHelper h__ = new TopicManagerPrxHelper();
        h__.__copyFrom(b__);
        return h__;
    }

    public static TopicManagerPrx uncheckedCast(Ice.ObjectPrx b__, string f__)
    {
        if(b__ == null)
        {
            return null;
        }
        // The facet is applied without contacting the target.
        Ice.ObjectPrx bb__ = b__.ice_newFacet(f__);
        TopicManagerPrxHelper h__ = new TopicManagerPrxHelper();
        h__.__copyFrom(bb__);
        return h__;
    }

    protected override Ice._ObjectDelM __createDelegateM()
    {
        // Factory for the marshalling delegate the base class may create.
        return new _TopicManagerDelM();
    }

    protected override Ice._ObjectDelD __createDelegateD()
    {
        // Factory for the collocated delegate, which calls the servant in the same process.
        return new _TopicManagerDelD();
    }
}
}
