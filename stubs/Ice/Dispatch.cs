// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): calls on
// the client side (synchronous, asynchronous, collocated) and requests on the server side. Written
// from the parts' callers; not the original runtime.
namespace IceInternal
{
    public enum DispatchStatus
    {
        DispatchOK,
        DispatchUserException,
        DispatchOperationNotExist,
        DispatchAsync
    }

    public sealed class AssemblyUtil
    {
        public enum Runtime
        {
            DotNET,
            Mono
        }

        public static readonly Runtime _runtime = System.Type.GetType("Mono.Runtime") != null ? Runtime.Mono : Runtime.DotNET;
    }

    /// <summary>
    /// A local failure after the request may have reached the servant: the proxy retries it only
    /// when the operation is idempotent.
    /// </summary>
    public class NonRepeatable : System.Exception
    {
        private readonly Ice.LocalException _ex;

        public NonRepeatable(Ice.LocalException ex) : base(ex.Message, ex)
        {
            _ex = ex;
        }

        public Ice.LocalException get()
        {
            return _ex;
        }
    }

    /// <summary>
    /// One synchronous call over the wire.
    /// </summary>
    public sealed class Outgoing
    {
        private const int Timeout = 60000;

        private readonly Reference _reference;
        private readonly string _operation;
        private readonly Ice.OperationMode _mode;
        private readonly Ice.Context _context;
        private readonly BasicStream _os;
        private readonly BasicStream _is;
        private Ice.LocalException _aborted;

        public Outgoing(Reference reference, string operation, Ice.OperationMode mode, Ice.Context context)
        {
            _reference = reference;
            _operation = operation;
            _mode = mode;
            _context = context;
            _os = new BasicStream(reference.communicator);
            _is = new BasicStream(reference.communicator, new byte[0], 0);
        }

        public BasicStream ostr()
        {
            return _os;
        }

        public BasicStream istr()
        {
            return _is;
        }

        /// <summary>
        /// The request is not sent; invoke throws ex.
        /// </summary>
        public void abort(Ice.LocalException ex)
        {
            _aborted = ex;
        }

        /// <summary>
        /// Sends the request and waits for the reply: true with the result in istr, false with a
        /// user exception in istr.
        /// </summary>
        public bool invoke()
        {
            if(_aborted != null)
            {
                throw _aborted;
            }
            ClientConnection c = _reference.communicator.getConnection(_reference);
            Pending p = c.send(_reference, _operation, _mode, _context, _os, null);
            if(!p.done.Wait(Timeout))
            {
                c.forget(p);
                throw new NonRepeatable(new Ice.TimeoutException());
            }
            if(p.failure != null)
            {
                throw new NonRepeatable(p.failure);
            }
            return p.result(_is);
        }
    }

    /// <summary>
    /// Base of the asynchronous call callbacks: the request goes out without waiting; the reply
    /// reaches __response, a local failure ice_exception.
    /// </summary>
    public abstract class OutgoingAsync
    {
        protected BasicStream __os;
        protected BasicStream __is;
        private Reference _reference;
        private string _operation;
        private Ice.OperationMode _mode;
        private Ice.Context _context;

        protected void __prepare(Ice.ObjectPrx prx, string operation, Ice.OperationMode mode, Ice.Context context)
        {
            _reference = ((Ice.ObjectPrxHelperBase)prx).__reference();
            _operation = operation;
            _mode = mode;
            _context = context;
            __os = new BasicStream(_reference.communicator);
            __is = new BasicStream(_reference.communicator, new byte[0], 0);
        }

        protected void __send()
        {
            try
            {
                ClientConnection c = _reference.communicator.getConnection(_reference);
                c.send(_reference, _operation, _mode, _context, __os, finished);
            }
            catch(Ice.LocalException ex)
            {
                __finished(ex);
            }
        }

        private void finished(Pending p)
        {
            bool ok;
            try
            {
                if(p.failure != null)
                {
                    throw p.failure;
                }
                ok = p.result(__is);
            }
            catch(Ice.LocalException ex)
            {
                __finished(ex);
                return;
            }
            __response(ok);
        }

        protected abstract void __response(bool ok);

        protected void __finished(Ice.LocalException ex)
        {
            ice_exception(ex);
        }

        public abstract void ice_exception(Ice.Exception ex);
    }

    /// <summary>
    /// A request on the server side: its parameters and its reply.
    /// </summary>
    public class Incoming
    {
        private readonly ServerConnection _connection;
        private readonly int _requestId;
        private readonly Ice.Current _current;
        private readonly BasicStream _is;
        private readonly BasicStream _os;
        private bool _replied;

        internal Incoming(ServerConnection connection, int requestId, Ice.Current current, BasicStream istr)
        {
            _connection = connection;
            _requestId = requestId;
            _current = current;
            _is = istr;
            _os = new BasicStream(current.adapter.getCommunicator());
        }

        public BasicStream istr()
        {
            return _is;
        }

        public BasicStream ostr()
        {
            return _os;
        }

        internal void dispatch()
        {
            try
            {
                switch(_current.adapter.findServant(_current).__dispatch(this, _current))
                {
                    case DispatchStatus.DispatchOK:
                        reply(true);
                        break;
                    case DispatchStatus.DispatchUserException:
                        reply(false);
                        break;
                    case DispatchStatus.DispatchOperationNotExist:
                        throw new Ice.OperationNotExistException();
                }
            }
            catch(System.Exception ex)
            {
                exception(ex);
            }
        }

        internal void reply(bool ok)
        {
            send(ok ? (byte)0 : (byte)1, _os);
        }

        /// <summary>
        /// A missing object, facet or operation goes back as such; any other failure as unknown.
        /// </summary>
        internal void exception(System.Exception ex)
        {
            BasicStream b = new BasicStream(_current.adapter.getCommunicator());
            byte status;
            if(ex is Ice.RequestFailedException)
            {
                status = ex is Ice.ObjectNotExistException ? (byte)2 : ex is Ice.FacetNotExistException ? (byte)3 : (byte)4;
                _current.id.__write(b);
                b.writeString(_current.facet);
                b.writeString(_current.operation);
            }
            else if(ex is Ice.LocalException)
            {
                status = 5;
                b.writeString(ex.Message);
            }
            else if(ex is Ice.UserException)
            {
                status = 6;
                b.writeString(ex.GetType().FullName);
            }
            else
            {
                status = 7;
                b.writeString(ex.ToString());
            }
            send(status, b);
        }

        private void send(byte status, BasicStream body)
        {
            lock(this)
            {
                if(_replied)
                {
                    return;
                }
                _replied = true;
            }
            BasicStream h = new BasicStream(null);
            h.writeInt(_requestId);
            h.writeByte(status);
            _connection.send(Frames.make(Frames.Reply, h, body));
        }
    }

    /// <summary>
    /// Base of the callbacks of an asynchronously dispatched operation: the reply goes out when the
    /// servant answers, from any thread.
    /// </summary>
    public class IncomingAsync
    {
        private readonly Incoming _in;

        public IncomingAsync(Incoming inc)
        {
            _in = inc;
        }

        protected void __response(bool ok)
        {
            _in.reply(ok);
        }

        protected void __exception(System.Exception ex)
        {
            _in.exception(ex);
        }

        protected BasicStream __os()
        {
            return _in.ostr();
        }
    }

    /// <summary>
    /// A collocated call: finds the servant the Current names.
    /// </summary>
    public sealed class Direct
    {
        private readonly Ice.Object _servant;

        public Direct(Ice.Current current)
        {
            _servant = current.adapter.findServant(current);
        }

        public Ice.Object servant()
        {
            return _servant;
        }

        public void destroy()
        {
        }
    }
}
