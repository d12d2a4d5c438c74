// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): the
// servant base and the Router interface that Glacier2 extends. Written from the parts' callers;
// not the original runtime.
namespace Ice
{
    /// <summary>
    /// Servant side of the stub runtime: ObjectImpl's __dispatch answers ice_id, ice_ids, ice_isA
    /// and ice_ping from the static __ids list and reports any other operation as not existing, and
    /// _RouterDisp's static helpers read a Router call's argument from the request and write its
    /// result to the reply.
    /// </summary>
    public interface Object
    {
        bool ice_isA(string s, Current __current);

        void ice_ping(Current __current);

        string[] ice_ids(Current __current);

        string ice_id(Current __current);

        IceInternal.DispatchStatus __dispatch(IceInternal.Incoming inS, Current current);

        void __write(IceInternal.BasicStream __os);

        void __read(IceInternal.BasicStream __is, bool __rid);
    }

    /// <summary>
    /// Base of every servant and of every class sent by value.
    /// </summary>
    public class ObjectImpl : Object
    {
        public static readonly Current defaultCurrent = new Current();

        public static string[] __ids =
        {
            "::Ice::Object"
        };

        public static string ice_staticId()
        {
            return __ids[0];
        }

        public virtual bool ice_isA(string s)
        {
            return s == __ids[0];
        }

        public virtual bool ice_isA(string s, Current __current)
        {
            return ice_isA(s);
        }

        public virtual void ice_ping()
        {
        }

        public virtual void ice_ping(Current __current)
        {
        }

        public virtual string[] ice_ids()
        {
            return __ids;
        }

        public virtual string[] ice_ids(Current __current)
        {
            return ice_ids();
        }

        public virtual string ice_id()
        {
            return __ids[0];
        }

        public virtual string ice_id(Current __current)
        {
            return ice_id();
        }

        public static IceInternal.DispatchStatus ___ice_isA(Object __obj, IceInternal.Incoming __inS, Current __current)
        {
            string id = __inS.istr().readString();
            __inS.ostr().writeBool(__obj.ice_isA(id, __current));
            return IceInternal.DispatchStatus.DispatchOK;
        }

        public static IceInternal.DispatchStatus ___ice_ping(Object __obj, IceInternal.Incoming __inS, Current __current)
        {
            __obj.ice_ping(__current);
            return IceInternal.DispatchStatus.DispatchOK;
        }

        public static IceInternal.DispatchStatus ___ice_ids(Object __obj, IceInternal.Incoming __inS, Current __current)
        {
            __inS.ostr().writeStringSeq(__obj.ice_ids(__current));
            return IceInternal.DispatchStatus.DispatchOK;
        }

        public static IceInternal.DispatchStatus ___ice_id(Object __obj, IceInternal.Incoming __inS, Current __current)
        {
            __inS.ostr().writeString(__obj.ice_id(__current));
            return IceInternal.DispatchStatus.DispatchOK;
        }

        /// <summary>
        /// Serves the operations every object has; skeletons override it for their own.
        /// </summary>
        public virtual IceInternal.DispatchStatus __dispatch(IceInternal.Incoming inS, Current current)
        {
            switch(current.operation)
            {
                case "ice_id":
                    return ___ice_id(this, inS, current);
                case "ice_ids":
                    return ___ice_ids(this, inS, current);
                case "ice_isA":
                    return ___ice_isA(this, inS, current);
                case "ice_ping":
                    return ___ice_ping(this, inS, current);
            }
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        public virtual void __write(IceInternal.BasicStream __os)
        {
            __os.writeString(__ids[0]);
            __os.startWriteSlice();
            __os.endWriteSlice();
        }

        public virtual void __read(IceInternal.BasicStream __is, bool __rid)
        {
            if(__rid)
            {
                __is.readString();
            }
            __is.startReadSlice();
            __is.endReadSlice();
        }
    }

    public interface RouterPrx : ObjectPrx
    {
        void addProxy(ObjectPrx proxy);

        void addProxy(ObjectPrx proxy, Context __context);

        ObjectPrx getClientProxy();

        ObjectPrx getClientProxy(Context __context);

        ObjectPrx getServerProxy();

        ObjectPrx getServerProxy(Context __context);
    }

    public interface _RouterOperations
    {
        void addProxy(ObjectPrx proxy, Current __current);

        ObjectPrx getClientProxy(Current __current);

        ObjectPrx getServerProxy(Current __current);
    }

    public interface _RouterOperationsNC
    {
        void addProxy(ObjectPrx proxy);

        ObjectPrx getClientProxy();

        ObjectPrx getServerProxy();
    }

    public interface _RouterDel : _ObjectDel
    {
        void addProxy(ObjectPrx proxy, Context __context);

        ObjectPrx getClientProxy(Context __context);

        ObjectPrx getServerProxy(Context __context);
    }

    public interface Router : Object, _RouterOperations, _RouterOperationsNC
    {
    }

    /// <summary>
    /// Dispatch of the Router operations, which a derived skeleton reuses.
    /// </summary>
    public abstract class _RouterDisp : ObjectImpl
    {
        public static IceInternal.DispatchStatus ___addProxy(Router __obj, IceInternal.Incoming __inS, Current __current)
        {
            ObjectPrx proxy = __inS.istr().readProxy();
            __obj.addProxy(proxy, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }

        public static IceInternal.DispatchStatus ___getClientProxy(Router __obj, IceInternal.Incoming __inS, Current __current)
        {
            __inS.ostr().writeProxy(__obj.getClientProxy(__current));
            return IceInternal.DispatchStatus.DispatchOK;
        }

        public static IceInternal.DispatchStatus ___getServerProxy(Router __obj, IceInternal.Incoming __inS, Current __current)
        {
            __inS.ostr().writeProxy(__obj.getServerProxy(__current));
            return IceInternal.DispatchStatus.DispatchOK;
        }
    }
}
