/*
 * Server-side skeletons for the Topic and TopicManager objects. An incoming request reaches
 * __dispatch, which looks up the operation name in the sorted __all table and switches on its
 * index to a static ___ helper. Each helper reads the arguments from the request's input stream in
 * declaration order and calls the abstract Current-taking method that a servant subclass
 * implements. It then writes either the return value or a declared user exception to the output
 * stream. The overloads without a Current call the same abstract methods with
 * Ice.ObjectImpl.defaultCurrent, and all type checks read the static __ids array.
 */
namespace IceStorm
{
    public abstract class _TopicDisp : Ice.ObjectImpl, Topic
    {
        /// <summary>
        /// The ids must stay sorted under the invariant comparer because ice_isA binary-searches them;
        /// index 1 is this type's own id, returned by ice_id and ice_staticId.
        /// </summary>
        public static new string[] __ids = { "::Ice::Object", "::IceStorm::Topic" };
        public abstract string getName(Ice.Current __current);
        /// <summary>
        /// This is a local call, so no request exists and defaultCurrent stands in for a real
        /// Current; every Current-less overload below follows the same pattern.
        /// </summary>
        public string getName()
        {
            return getName(Ice.ObjectImpl.defaultCurrent);
        }

        public abstract Ice.ObjectPrx getPublisher(Ice.Current __current);
        public Ice.ObjectPrx getPublisher()
        {
            return getPublisher(Ice.ObjectImpl.defaultCurrent);
        }

        public abstract void subscribe(IceStorm.QoS theQoS,
		                       Ice.ObjectPrx subscriber,
				       Ice.Current __current);
        public void subscribe(IceStorm.QoS theQoS,
			      Ice.ObjectPrx subscriber)
        {
            subscribe(theQoS, subscriber, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract void unsubscribe(Ice.ObjectPrx subscriber,
					 Ice.Current __current);
        public void unsubscribe(Ice.ObjectPrx subscriber)
        {
            unsubscribe(subscriber, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract void link(IceStorm.TopicPrx linkTo, int cost,
		 		  Ice.Current __current);
        public void link(IceStorm.TopicPrx linkTo, int cost)
        {
            link(linkTo, cost, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract void unlink(IceStorm.TopicPrx linkTo,
		 		    Ice.Current __current);
        public void unlink(IceStorm.TopicPrx linkTo)
        {
            unlink(linkTo, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract LinkInfo[] getLinkInfoSeq(Ice.Current __current);
        public LinkInfo[] getLinkInfoSeq()
        {
            return getLinkInfoSeq(Ice.ObjectImpl.defaultCurrent);
        }

        public abstract void destroy(Ice.Current __current);
        public void destroy()
        {
            destroy(Ice.ObjectImpl.defaultCurrent);
        }
        
        /// <summary>
        /// Answers whether this object supports type id s. For example, "::IceStorm::Topic" sits at
        /// index 1 of __ids, so the search returns 1 and the result is true;
        /// "::IceStorm::TopicManager" is absent, giving a negative index and false.
        /// </summary>
        public override bool ice_isA(string s)
        {
            // On Mono the ids are compared with ordinal == in a linear scan, which does not depend
            // on their order. Other runtimes use BinarySearch with the invariant comparer, which
            // does depend on the order.
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                int i = 0;
                for(; i < __ids.Length; i++)
                {
                    if(__ids[i] == s)
                    {
                        break;
                    }
                }
                // A scan that ran to the end found nothing, and -1 makes the test below false,
                // matching BinarySearch's negative result for a miss.
                if(i == __ids.Length)
                {
                    i = -1;
                }
                return i >= 0;
            }
	    else
	    {
                return System.Array.BinarySearch(__ids, s, 
					         System.Collections.Comparer.DefaultInvariant) >= 0;
	    }
        }
        
        /// <summary>
        /// Performs the same check as the overload above; the Current argument is not consulted.
        /// </summary>
        public override bool ice_isA(string s, Ice.Current __current)
        {
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                int i = 0;
                for(; i < __ids.Length; i++)
                {
                    if(__ids[i] == s)
                    {
                        break;
                    }
                }
                if(i == __ids.Length)
                {
                    i = -1;
                }
                return i >= 0;
            }
            else
	    {
                return System.Array.BinarySearch(__ids, s,
					         System.Collections.Comparer.DefaultInvariant) >= 0;
	    }
        }
        
        /// <summary>
        /// Both overloads hand back the full sorted id list, the same array that ice_isA searches.
        /// </summary>
        public override string[] ice_ids()
        {
            return __ids;
        }
        
        public override string[] ice_ids(Ice.Current __current)
        {
            return __ids;
        }
        
        /// <summary>
        /// The result is fixed to "::IceStorm::Topic" whatever Current is passed.
        /// </summary>
        public override string ice_id()
        {
            return __ids[1];
        }
        
        public override string ice_id(Ice.Current __current)
        {
            return __ids[1];
        }
        
        /// <summary>
        /// Declared static new, so it hides the base class's ice_staticId and gives this type's id
        /// without an instance.
        /// </summary>
        public static new string ice_staticId()
        {
            return __ids[1];
        }

        /// <summary>
        /// The topic name is the whole reply; the request carries no arguments, so the input stream
        /// is never read.
        /// </summary>
        public static IceInternal.DispatchStatus ___getName(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __os = __inS.ostr();
            string ___ret = __obj.getName(__current);
            __os.writeString(___ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        public static IceInternal.DispatchStatus ___getPublisher(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __os = __inS.ostr();
            Ice.ObjectPrx ___ret = __obj.getPublisher(__current);
            __os.writeProxy(___ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        /// <summary>
        /// Reads the QoS first and the subscriber proxy second, which must match the order the
        /// caller marshaled them in or the stream is misread. Nothing is written back, so the reply
        /// has no payload.
        /// </summary>
        public static IceInternal.DispatchStatus ___subscribe(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceStorm.QoS theQoS_ = IceStorm.QoSHelper.read(__is);
            Ice.ObjectPrx subscriber_ = __is.readProxy();
            __obj.subscribe(theQoS_, subscriber_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        public static IceInternal.DispatchStatus ___unsubscribe(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            Ice.ObjectPrx subscriber_ = __is.readProxy();
            __obj.unsubscribe(subscriber_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        /// <summary>
        /// Reads the target topic proxy, then the int cost. Only LinkExists becomes a
        /// user-exception reply; any other exception thrown by link propagates out of this method.
        /// </summary>
        public static IceInternal.DispatchStatus ___link(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            IceStorm.TopicPrx linkTo_ = IceStorm.TopicPrxHelper.__read(__is);
            int cost_ = __is.readInt();
            try
            {
                __obj.link(linkTo_, cost_, __current);
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(IceStorm.LinkExists __ex)
            {
                // The exception is marshaled into the output stream, and DispatchUserException
                // tells the runtime that the reply holds an exception rather than results.
                __os.writeUserException(__ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        
        /// <summary>
        /// Mirrors ___link with a single argument, and NoSuchLink is the only exception marshaled
        /// into the reply.
        /// </summary>
        public static IceInternal.DispatchStatus ___unlink(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            IceStorm.TopicPrx linkTo_ = IceStorm.TopicPrxHelper.__read(__is);
            try
            {
                __obj.unlink(linkTo_, __current);
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(IceStorm.NoSuchLink __ex)
            {
                __os.writeUserException(__ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        
        /// <summary>
        /// Marshals the result as a size followed by each LinkInfo; three links, for example, write
        /// 3 and then three records. A null result is written as size 0, so the caller receives an
        /// empty sequence, not null.
        /// </summary>
        public static IceInternal.DispatchStatus ___getLinkInfoSeq(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __os = __inS.ostr();
            IceStorm.LinkInfo[] ___ret = __obj.getLinkInfoSeq(__current);
            if(___ret == null)
            {
                __os.writeSize(0);
            }
            else
            {
                __os.writeSize(___ret.Length);
                // Elements are written after the size, one by one.
                for(int ___i0 = 0; ___i0 < ___ret.Length; ___i0++)
                {
                    ___ret[___i0].__write(__os);
                }
            }
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        /// <summary>
        /// There are no arguments to read and no results to write, so the helper only invokes
        /// destroy and reports success.
        /// </summary>
        public static IceInternal.DispatchStatus ___destroy(Topic __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            __obj.destroy(__current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        /// <summary>
        /// Operation names sorted under the invariant comparer; the switch in __dispatch uses these
        /// indices, so adding or reordering a name means renumbering every case.
        /// </summary>
        private static string[] __all =
        {
            "destroy",
            "getLinkInfoSeq",
            "getName",
            "getPublisher",
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping",
            "link",
            "subscribe",
            "unlink",
            "unsubscribe"
        };

        /// <summary>
        /// Maps the request's operation name to a handler. For example, "link" lies at index 8 of
        /// __all, so case 8 runs ___link. An unknown name such as "publish" makes the search return
        /// a negative value, and the request is answered with DispatchOperationNotExist.
        /// </summary>
        public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming __inS, Ice.Current __current)
        {
            int pos;
            // As in ice_isA, Mono uses an ordinal linear scan and other runtimes use the
            // invariant-comparer binary search. For sorted, distinct names both yield the same
            // index.
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                pos = 0;
                for(; pos < __all.Length; pos++)
                {
                    if(__all[pos] == __current.operation)
                    {
                        break;
                    }
                }
                if(pos == __all.Length)
                {
                    pos = -1;
                }
            }
            else
            {
                pos = System.Array.BinarySearch(__all, __current.operation, System.Collections.Comparer.DefaultInvariant);
            }
            if(pos < 0)
            {
                return IceInternal.DispatchStatus.DispatchOperationNotExist;
            }
            
            switch(pos)
            {
                case 0:
                {
                    return ___destroy(this, __inS, __current);
                }
                case 1:
                {
                    return ___getLinkInfoSeq(this, __inS, __current);
                }
                case 2:
                {
                    return ___getName(this, __inS, __current);
                }
                case 3:
                {
                    return ___getPublisher(this, __inS, __current);
                }
                case 4:
                {
                    return ___ice_id(this, __inS, __current);
                }
                case 5:
                {
                    return ___ice_ids(this, __inS, __current);
                }
                case 6:
                {
                    return ___ice_isA(this, __inS, __current);
                }
                case 7:
                {
                    return ___ice_ping(this, __inS, __current);
                }
                case 8:
                {
                    return ___link(this, __inS, __current);
                }
                case 9:
                {
                    return ___subscribe(this, __inS, __current);
                }
                case 10:
                {
                    return ___unlink(this, __inS, __current);
                }
                case 11:
                {
                    return ___unsubscribe(this, __inS, __current);
                }
            }
            
            // Reached only if pos is non-negative yet outside 0 to 11, which cannot happen while
            // __all and the cases stay in step; the assert flags such a mismatch in debug builds.
            System.Diagnostics.Debug.Assert(false);
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }
    }

    /// <summary>
    /// Follows the same skeleton pattern as _TopicDisp, for the object that creates and looks up
    /// topics by name.
    /// </summary>
    public abstract class _TopicManagerDisp : Ice.ObjectImpl, TopicManager
    {
        /// <summary>
        /// Kept sorted for the same binary search as Topic's ids; index 1 holds
        /// "::IceStorm::TopicManager", which ice_id and ice_staticId return.
        /// </summary>
        public static new string[] __ids = { "::Ice::Object", "::IceStorm::TopicManager" };
        public abstract TopicPrx create(string name, Ice.Current __current);
        public TopicPrx create(string name)
        {
            return create(name, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract TopicPrx retrieve(string name, Ice.Current __current);
        public TopicPrx retrieve(string name)
        {
            return retrieve(name, Ice.ObjectImpl.defaultCurrent);
        }
        
        public abstract TopicDict retrieveAll(Ice.Current __current);
        public TopicDict retrieveAll()
        {
            return retrieveAll(Ice.ObjectImpl.defaultCurrent);
        }

        public abstract Ice.SliceChecksumDict getSliceChecksums(Ice.Current __current);
        public Ice.SliceChecksumDict getSliceChecksums()
        {
            return getSliceChecksums(Ice.ObjectImpl.defaultCurrent);
        }
        
        public override bool ice_isA(string s)
        {
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                int i = 0;
                for(; i < __ids.Length; i++)
                {
                    if(__ids[i] == s)
                    {
                        break;
                    }
                }
                if(i == __ids.Length)
                {
                    i = -1;
                }
                return i >= 0;
            }
	    else
	    {
                return System.Array.BinarySearch(__ids, s, 
					         System.Collections.Comparer.DefaultInvariant) >= 0;
	    }
        }
        
        public override bool ice_isA(string s, Ice.Current __current)
        {
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                int i = 0;
                for(; i < __ids.Length; i++)
                {
                    if(__ids[i] == s)
                    {
                        break;
                    }
                }
                if(i == __ids.Length)
                {
                    i = -1;
                }
                return i >= 0;
            }
            else
	    {
                return System.Array.BinarySearch(__ids, s,
					         System.Collections.Comparer.DefaultInvariant) >= 0;
	    }
        }
        
        public override string[] ice_ids()
        {
            return __ids;
        }
        
        public override string[] ice_ids(Ice.Current __current)
        {
            return __ids;
        }
        
        public override string ice_id()
        {
            return __ids[1];
        }
        
        public override string ice_id(Ice.Current __current)
        {
            return __ids[1];
        }
        
        public static new string ice_staticId()
        {
            return __ids[1];
        }

        /// <summary>
        /// Reads the name, asks the servant to create the topic and writes the returned TopicPrx.
        /// The proxy is written only on success, so a TopicExists reply carries the exception
        /// alone.
        /// </summary>
        public static IceInternal.DispatchStatus ___create(TopicManager __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            string name_ = __is.readString();
            try
            {
                IceStorm.TopicPrx ___ret = __obj.create(name_, __current);
                IceStorm.TopicPrxHelper.__write(__os, ___ret);
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(IceStorm.TopicExists __ex)
            {
                __os.writeUserException(__ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        
        /// <summary>
        /// Has the same shape as ___create, but NoSuchTopic is the only exception marshaled into
        /// the reply.
        /// </summary>
        public static IceInternal.DispatchStatus ___retrieve(TopicManager __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            string name_ = __is.readString();
            try
            {
                IceStorm.TopicPrx ___ret = __obj.retrieve(name_, __current);
                IceStorm.TopicPrxHelper.__write(__os, ___ret);
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(IceStorm.NoSuchTopic __ex)
            {
                __os.writeUserException(__ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        
        /// <summary>
        /// Reads no input and writes the whole TopicDict through TopicDictHelper.
        /// </summary>
        public static IceInternal.DispatchStatus ___retrieveAll(TopicManager __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __os = __inS.ostr();
            IceStorm.TopicDict ___ret = __obj.retrieveAll(__current);
            IceStorm.TopicDictHelper.write(__os, ___ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }

        /// <summary>
        /// Reads no arguments and writes the servant's SliceChecksumDict with the Ice helper.
        /// </summary>
        public static IceInternal.DispatchStatus ___getSliceChecksums(TopicManager __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __os = __inS.ostr();
            Ice.SliceChecksumDict ___ret = __obj.getSliceChecksums(__current);
            Ice.SliceChecksumDictHelper.write(__os, ___ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        
        /// <summary>
        /// Holds eight names in invariant sort order, and their indices 0 to 7 are the case labels
        /// below. For example, "retrieveAll" sorts after its prefix "retrieve", so it is case 7.
        /// </summary>
        private static string[] __all =
        {
            "create",
            "getSliceChecksums",
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping",
            "retrieve",
            "retrieveAll"
        };

        /// <summary>
        /// Performs the same lookup as Topic's __dispatch over these eight names; for example,
        /// "create" is index 0 and runs ___create.
        /// </summary>
        public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming __inS, Ice.Current __current)
        {
            int pos;
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                pos = 0;
                for(; pos < __all.Length; pos++)
                {
                    if(__all[pos] == __current.operation)
                    {
                        break;
                    }
                }
                if(pos == __all.Length)
                {
                    pos = -1;
                }
            }
            else
            {
                pos = System.Array.BinarySearch(__all, __current.operation, System.Collections.Comparer.DefaultInvariant);
            }
            if(pos < 0)
            {
                return IceInternal.DispatchStatus.DispatchOperationNotExist;
            }
            
            switch(pos)
            {
                case 0:
                {
                    return ___create(this, __inS, __current);
                }
                case 1:
                {
                    return ___getSliceChecksums(this, __inS, __current);
                }
                case 2:
                {
                    return ___ice_id(this, __inS, __current);
                }
                case 3:
                {
                    return ___ice_ids(this, __inS, __current);
                }
                case 4:
                {
                    return ___ice_isA(this, __inS, __current);
                }
                case 5:
                {
                    return ___ice_ping(this, __inS, __current);
                }
                case 6:
                {
                    return ___retrieve(this, __inS, __current);
                }
                case 7:
                {
                    return ___retrieveAll(this, __inS, __current);
                }
            }
            
            // Unreachable while each index from 0 to 7 has a case; the assert catches a table and
            // switch that drift apart.
            System.Diagnostics.Debug.Assert(false);
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }
    }
}
