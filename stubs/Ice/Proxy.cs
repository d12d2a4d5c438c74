// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): proxies
// and the delegates behind them. Written from the parts' callers; not the original runtime.
namespace Ice
{
    /// <summary>
    /// Client side of the stub runtime: a proxy holds a Reference, picks a collocated delegate when
    /// an adapter of its communicator serves the endpoint and a marshalling one otherwise, and
    /// loops on each call until it returns or __handleException rethrows.
    /// </summary>
    public interface ObjectPrx
    {
        bool ice_isA(string id);

        bool ice_isA(string id, Context __context);

        void ice_ping();

        void ice_ping(Context __context);

        ObjectPrx ice_newFacet(string facet);

        Identity ice_getIdentity();
    }

    public class ObjectPrxHelperBase : ObjectPrx, System.IComparable
    {
        private IceInternal.Reference _reference;
        private _ObjectDel _delegate;
        private bool _remoteOnce;

        public bool ice_isA(string id)
        {
            return ice_isA(id, __defaultContext());
        }

        public bool ice_isA(string id, Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    return __getDelegate().ice_isA(id, __context);
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public void ice_ping()
        {
            ice_ping(__defaultContext());
        }

        public void ice_ping(Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    __getDelegate().ice_ping(__context);
                    return;
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public ObjectPrx ice_newFacet(string facet)
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p._reference = _reference.withFacet(facet);
            return p;
        }

        public Identity ice_getIdentity()
        {
            return _reference.identity;
        }

        public IceInternal.Reference __reference()
        {
            return _reference;
        }

        public void __setup(IceInternal.Reference r)
        {
            _reference = r;
        }

        public void __copyFrom(ObjectPrx from)
        {
            _reference = ((ObjectPrxHelperBase)from)._reference;
        }

        /// <summary>
        /// The collocated delegate when an adapter of this communicator serves the proxy's endpoint,
        /// else the marshalling one.
        /// </summary>
        public _ObjectDel __getDelegate()
        {
            lock(this)
            {
                if(_remoteOnce)
                {
                    _remoteOnce = false;
                    _ObjectDelM m = __createDelegateM();
                    m.__setup(_reference);
                    return m;
                }
                if(_delegate == null)
                {
                    ObjectAdapter adapter = _reference.communicator.findAdapter(_reference);
                    if(adapter != null)
                    {
                        _ObjectDelD d = __createDelegateD();
                        d.__setup(_reference, adapter);
                        _delegate = d;
                    }
                    else
                    {
                        _ObjectDelM m = __createDelegateM();
                        m.__setup(_reference);
                        _delegate = m;
                    }
                }
                return _delegate;
            }
        }

        /// <summary>
        /// Returns the new count when the call is to be tried again: once more over the wire for a
        /// call the collocated delegate refused, or a bounded number of times for a call that did
        /// not reach the server. Throws ex otherwise.
        /// </summary>
        public int __handleException(LocalException ex, int cnt)
        {
            lock(this)
            {
                _delegate = null;
                if(ex is CollocationOptimizationException)
                {
                    _remoteOnce = true;
                    return cnt;
                }
            }
            // This stub retries only ConnectFailedException and ConnectionLostException, at most
            // twice and with no pause between tries; Ice takes the number and spacing of its
            // retries from the Ice.RetryIntervals property.
            if((ex is ConnectFailedException || ex is ConnectionLostException) && ++cnt <= 2)
            {
                return cnt;
            }
            throw ex;
        }

        public void __rethrowException(LocalException ex)
        {
            lock(this)
            {
                _delegate = null;
            }
            throw ex;
        }

        /// <summary>
        /// The empty body means no call is ever refused here; Ice throws TwowayOnlyException when
        /// an operation that needs a reply is invoked on a oneway or datagram proxy.
        /// </summary>
        public void __checkTwowayOnly(string name)
        {
            // Every proxy here is twoway.
        }

        /// <summary>
        /// Always a new empty Context in this stub, whereas Ice returns the default context stored
        /// in the proxy.
        /// </summary>
        public Context __defaultContext()
        {
            return new Context();
        }

        protected virtual _ObjectDelM __createDelegateM()
        {
            return new _ObjectDelM();
        }

        protected virtual _ObjectDelD __createDelegateD()
        {
            return new _ObjectDelD();
        }

        public override string ToString()
        {
            return _reference.ToString();
        }

        public override bool Equals(object other)
        {
            return other is ObjectPrxHelperBase p && p._reference.ToString() == _reference.ToString();
        }

        public override int GetHashCode()
        {
            return _reference.ToString().GetHashCode();
        }

        public int CompareTo(object other)
        {
            return other == null ? 1 : string.CompareOrdinal(ToString(), other.ToString());
        }
    }

    public interface _ObjectDel
    {
        bool ice_isA(string id, Context __context);

        void ice_ping(Context __context);
    }

    /// <summary>
    /// Marshalling delegate: the call crosses TCP.
    /// </summary>
    public class _ObjectDelM : _ObjectDel
    {
        protected bool __compress;
        protected IceInternal.Reference __reference;

        internal void __setup(IceInternal.Reference r)
        {
            __reference = r;
        }

        /// <summary>
        /// The compress flag is ignored and every call builds a fresh Outgoing that reclaimOutgoing
        /// drops; Ice uses the flag to decide whether the request is compressed.
        /// </summary>
        protected IceInternal.Outgoing getOutgoing(string operation, OperationMode mode, Context context, bool compress)
        {
            return new IceInternal.Outgoing(__reference, operation, mode, context);
        }

        protected void reclaimOutgoing(IceInternal.Outgoing og)
        {
        }

        public bool ice_isA(string id, Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("ice_isA", OperationMode.Nonmutating, __context, __compress);
            __og.ostr().writeString(id);
            if(!__og.invoke())
            {
                throw new UnknownUserException();
            }
            try
            {
                return __og.istr().readBool();
            }
            catch(LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
        }

        public void ice_ping(Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("ice_ping", OperationMode.Nonmutating, __context, __compress);
            if(!__og.invoke())
            {
                throw new UnknownUserException();
            }
        }
    }

    /// <summary>
    /// Collocated delegate: the call goes straight to the servant of an adapter of this communicator.
    /// </summary>
    public class _ObjectDelD : _ObjectDel
    {
        protected IceInternal.Reference __reference;
        protected ObjectAdapter __adapter;

        internal void __setup(IceInternal.Reference r, ObjectAdapter adapter)
        {
            __reference = r;
            __adapter = adapter;
        }

        /// <summary>
        /// Fills the Current it is handed, making one when it is handed null.
        /// </summary>
        protected void __initCurrent(ref Current current, string op, OperationMode mode, Context context)
        {
            if(current == null)
            {
                current = new Current();
            }
            current.adapter = __adapter;
            current.con = __reference.communicator.__localConnection();
            current.id = __reference.identity;
            current.facet = __reference.facet;
            current.operation = op;
            current.mode = mode;
            current.ctx = context ?? new Context();
        }

        public bool ice_isA(string id, Context __context)
        {
            Current __current = null;
            __initCurrent(ref __current, "ice_isA", OperationMode.Nonmutating, __context);
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            try
            {
                return __direct.servant().ice_isA(id, __current);
            }
            catch(LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
            finally
            {
                __direct.destroy();
            }
        }

        public void ice_ping(Context __context)
        {
            Current __current = null;
            __initCurrent(ref __current, "ice_ping", OperationMode.Nonmutating, __context);
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            try
            {
                __direct.servant().ice_ping(__current);
            }
            catch(LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
            finally
            {
                __direct.destroy();
            }
        }
    }
}

namespace IceInternal
{
    /// <summary>
    /// What a proxy names: the object, its facet and the one TCP endpoint that serves it.
    /// </summary>
    public sealed class Reference
    {
        public readonly Ice.Communicator communicator;
        public readonly Ice.Identity identity;
        public readonly string facet;
        public readonly string host;
        public readonly int port;

        public Reference(Ice.Communicator communicator, Ice.Identity identity, string facet, string host, int port)
        {
            this.communicator = communicator;
            this.identity = identity;
            this.facet = facet ?? "";
            this.host = host;
            this.port = port;
        }

        public Reference withFacet(string f)
        {
            return new Reference(communicator, identity, f, host, port);
        }

        /// <summary>
        /// category/name[ -f facet][:tcp -h HOST -p PORT]
        /// </summary>
        public static Reference parse(Ice.Communicator communicator, string s)
        {
            string[] parts = s.Split(':');
            string[] tokens = parts[0].Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
            if(tokens.Length == 0)
            {
                throw new Ice.MarshalException("no identity in proxy `" + s + "'");
            }
            string facet = tokens.Length > 2 && tokens[1] == "-f" ? tokens[2] : "";
            string host = null;
            int port = 0;
            if(parts.Length > 1)
            {
                parseEndpoint(parts[1], out host, out port);
            }
            return new Reference(communicator, Ice.Util.stringToIdentity(tokens[0]), facet, host, port);
        }

        public static void parseEndpoint(string endpoint, out string host, out int port)
        {
            string[] tokens = endpoint.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
            host = "127.0.0.1";
            port = 0;
            if(tokens.Length == 0 || tokens[0] != "tcp")
            {
                throw new Ice.MarshalException("not a tcp endpoint: `" + endpoint + "'");
            }
            // Options other than -h and -p, such as a -t timeout, are skipped in pairs and have no
            // effect here, unlike Ice, which applies them.
            for(int i = 1; i + 1 < tokens.Length; i += 2)
            {
                if(tokens[i] == "-h")
                {
                    host = tokens[i + 1];
                }
                else if(tokens[i] == "-p")
                {
                    port = int.Parse(tokens[i + 1]);
                }
            }
        }

        public override string ToString()
        {
            string s = Ice.Util.identityToString(identity);
            if(facet.Length > 0)
            {
                s += " -f " + facet;
            }
            if(host != null)
            {
                s += ":tcp -h " + host + " -p " + port;
            }
            return s;
        }
    }
}
