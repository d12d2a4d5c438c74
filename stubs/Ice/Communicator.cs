// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): the
// communicator, object adapters and the TCP transport between them. Written from the parts'
// callers; not the original runtime.
namespace Ice
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public sealed class Communicator
    {
        private readonly string _id = System.Guid.NewGuid().ToString();
        private readonly List<ObjectAdapter> _adapters = new List<ObjectAdapter>();
        private readonly Dictionary<string, IceInternal.ClientConnection> _connections = new Dictionary<string, IceInternal.ClientConnection>();
        private readonly ManualResetEventSlim _shutdown = new ManualResetEventSlim(false);
        private readonly Connection _local;
        private bool _destroyed;

        internal Communicator()
        {
            _local = new Connection(_id);
        }

        public ObjectPrx stringToProxy(string s)
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.__setup(IceInternal.Reference.parse(this, s));
            return p;
        }

        public string proxyToString(ObjectPrx p)
        {
            return p == null ? "" : p.ToString();
        }

        /// <summary>
        /// endpoints: "tcp -h HOST -p PORT"; port 0 takes a free one.
        /// </summary>
        public ObjectAdapter createObjectAdapterWithEndpoints(string name, string endpoints)
        {
            lock(this)
            {
                if(_destroyed)
                {
                    throw new CommunicatorDestroyedException();
                }
                // The adapter name is never kept or compared, so several adapters of one
                // communicator may share a name. Ice throws AlreadyRegisteredException for a
                // second adapter with the same non-empty name.
                ObjectAdapter a = new ObjectAdapter(this, name, endpoints);
                _adapters.Add(a);
                return a;
            }
        }

        /// <summary>
        /// Deactivates every adapter; waitForShutdown returns.
        /// </summary>
        public void shutdown()
        {
            foreach(ObjectAdapter a in adapters())
            {
                a.deactivate();
            }
            _shutdown.Set();
        }

        public void waitForShutdown()
        {
            _shutdown.Wait();
        }

        public void destroy()
        {
            IceInternal.ClientConnection[] connections;
            lock(this)
            {
                if(_destroyed)
                {
                    return;
                }
                _destroyed = true;
                connections = new List<IceInternal.ClientConnection>(_connections.Values).ToArray();
                _connections.Clear();
            }
            shutdown();
            foreach(ObjectAdapter a in adapters())
            {
                a.destroy();
            }
            foreach(IceInternal.ClientConnection c in connections)
            {
                c.close();
            }
        }

        private ObjectAdapter[] adapters()
        {
            lock(this)
            {
                return _adapters.ToArray();
            }
        }

        /// <summary>
        /// The adapter of this communicator that serves the reference, or null.
        /// </summary>
        internal ObjectAdapter findAdapter(IceInternal.Reference r)
        {
            foreach(ObjectAdapter a in adapters())
            {
                if(r.host != null ? a.serves(r.host, r.port) : a.holds(r.identity))
                {
                    return a;
                }
            }
            return null;
        }

        internal Connection __localConnection()
        {
            return _local;
        }

        /// <summary>
        /// One connection per endpoint, made on first use and again after it was lost.
        /// </summary>
        internal IceInternal.ClientConnection getConnection(IceInternal.Reference r)
        {
            if(r.host == null)
            {
                throw new ConnectFailedException("no endpoint for " + r);
            }
            string key = r.host + ":" + r.port;
            lock(this)
            {
                if(_destroyed)
                {
                    throw new CommunicatorDestroyedException();
                }
                IceInternal.ClientConnection c;
                if(!_connections.TryGetValue(key, out c) || c.closed)
                {
                    c = new IceInternal.ClientConnection(this, _id, r.host, r.port);
                    _connections[key] = c;
                }
                return c;
            }
        }
    }

    public sealed class ObjectAdapter
    {
        private readonly Communicator _communicator;
        private readonly string _host;
        private readonly int _port;
        private readonly TcpListener _listener;
        private readonly Dictionary<Identity, Object> _servants = new Dictionary<Identity, Object>();
        private readonly List<IceInternal.ServerConnection> _connections = new List<IceInternal.ServerConnection>();
        private bool _active;
        private bool _deactivated;

        internal ObjectAdapter(Communicator communicator, string name, string endpoints)
        {
            _communicator = communicator;
            int port;
            IceInternal.Reference.parseEndpoint(endpoints, out _host, out port);
            IPAddress address;
            if(!IPAddress.TryParse(_host, out address))
            {
                address = Dns.GetHostAddresses(_host)[0];
            }
            _listener = new TcpListener(address, port);
            _listener.Start();
            _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        public Communicator getCommunicator()
        {
            return _communicator;
        }

        public ObjectPrx add(Object servant, Identity id)
        {
            lock(this)
            {
                // This stub replaces the servant of an identity that is already present without
                // complaint. It also accepts an empty name and adds after deactivation. Ice's add
                // throws AlreadyRegisteredException, IllegalIdentityException or
                // ObjectAdapterDeactivatedException in those cases.
                _servants[id] = servant;
            }
            return createProxy(id);
        }

        public void remove(Identity id)
        {
            lock(this)
            {
                // Removing an identity that is not registered does nothing here, and no servant is
                // returned. Ice's remove returns the removed servant and throws
                // NotRegisteredException when there is none.
                _servants.Remove(id);
            }
        }

        public ObjectPrx createProxy(Identity id)
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.__setup(new IceInternal.Reference(_communicator, id, "", _host, _port));
            return p;
        }

        /// <summary>
        /// Starts taking connections and their requests.
        /// </summary>
        public void activate()
        {
            lock(this)
            {
                if(_active || _deactivated)
                {
                    return;
                }
                _active = true;
            }
            Thread t = new Thread(accept);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Takes no more connections and serves no more requests; replies in progress still go out.
        /// </summary>
        public void deactivate()
        {
            lock(this)
            {
                if(_deactivated)
                {
                    return;
                }
                _deactivated = true;
            }
            _listener.Stop();
        }

        internal void destroy()
        {
            deactivate();
            IceInternal.ServerConnection[] l;
            lock(this)
            {
                l = _connections.ToArray();
                _connections.Clear();
            }
            foreach(IceInternal.ServerConnection c in l)
            {
                c.close();
            }
        }

        internal bool serves(string host, int port)
        {
            return host == _host && port == _port;
        }

        internal bool holds(Identity id)
        {
            lock(this)
            {
                return _servants.ContainsKey(id);
            }
        }

        /// <summary>
        /// The servant the request is for; only the default facet is served.
        /// </summary>
        internal Object findServant(Current current)
        {
            Object servant = null;
            RequestFailedException ex = null;
            lock(this)
            {
                if(_deactivated || !_servants.TryGetValue(current.id, out servant))
                {
                    ex = new ObjectNotExistException();
                }
                else if(!string.IsNullOrEmpty(current.facet))
                {
                    ex = new FacetNotExistException();
                }
            }
            if(ex != null)
            {
                ex.id = current.id;
                ex.facet = current.facet;
                ex.operation = current.operation;
                throw ex;
            }
            return servant;
        }

        private void accept()
        {
            try
            {
                while(true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    IceInternal.ServerConnection c = new IceInternal.ServerConnection(this, client);
                    lock(this)
                    {
                        if(_deactivated)
                        {
                            client.Close();
                            return;
                        }
                        _connections.Add(c);
                    }
                    c.start();
                }
            }
            catch(SocketException)
            {
            }
            catch(System.ObjectDisposedException)
            {
            }
            catch(System.InvalidOperationException)
            {
            }
        }
    }
}

namespace IceInternal
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// Frames on the wire: an int length, then a type byte (request, reply, hello) and its data.
    /// A request: id, identity, facet, operation, mode, context, parameters. A reply: id, status,
    /// then the result, the user exception or what failed. Hello: the client communicator's id.
    /// </summary>
    internal static class Frames
    {
        internal const byte Request = 0;
        internal const byte Reply = 1;
        internal const byte Hello = 2;

        internal static byte[] make(byte type, BasicStream header, BasicStream body)
        {
            byte[] h = header.ToArray();
            byte[] b = body == null ? new byte[0] : body.ToArray();
            byte[] f = new byte[5 + h.Length + b.Length];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(new System.Span<byte>(f, 0, 4), 1 + h.Length + b.Length);
            f[4] = type;
            System.Buffer.BlockCopy(h, 0, f, 5, h.Length);
            System.Buffer.BlockCopy(b, 0, f, 5 + h.Length, b.Length);
            return f;
        }

        /// <summary>
        /// The type byte and the data of the next frame, or null at the end of the stream.
        /// </summary>
        internal static byte[] read(Stream s)
        {
            byte[] len = new byte[4];
            if(!fill(s, len))
            {
                return null;
            }
            int n = System.Buffers.Binary.BinaryPrimitives.ReadInt32LittleEndian(len);
            if(n < 1)
            {
                throw new IOException("bad frame");
            }
            byte[] f = new byte[n];
            if(!fill(s, f))
            {
                throw new IOException("connection closed in a frame");
            }
            return f;
        }

        private static bool fill(Stream s, byte[] b)
        {
            int off = 0;
            while(off < b.Length)
            {
                int n = s.Read(b, off, b.Length - off);
                if(n == 0)
                {
                    if(off == 0)
                    {
                        return false;
                    }
                    throw new IOException("connection closed in a frame");
                }
                off += n;
            }
            return true;
        }
    }

    /// <summary>
    /// A call on its way: the reply (status and data) or the failure that ended it.
    /// </summary>
    internal sealed class Pending
    {
        internal readonly ManualResetEventSlim done = new ManualResetEventSlim(false);
        internal System.Action<Pending> callback;
        internal byte status;
        internal byte[] frame;
        internal Ice.LocalException failure;

        internal void complete()
        {
            if(callback != null)
            {
                ThreadPool.QueueUserWorkItem(_ => callback(this));
            }
            else
            {
                done.Set();
            }
        }

        /// <summary>
        /// Points istr at the reply: true for a result, false for a user exception; throws what
        /// the server reported otherwise.
        /// </summary>
        internal bool result(BasicStream istr)
        {
            istr.reset(frame, 6);
            switch(status)
            {
                case 0:
                    return true;
                case 1:
                    return false;
                case 2:
                case 3:
                case 4:
                {
                    Ice.RequestFailedException ex;
                    if(status == 2)
                    {
                        ex = new Ice.ObjectNotExistException();
                    }
                    else if(status == 3)
                    {
                        ex = new Ice.FacetNotExistException();
                    }
                    else
                    {
                        ex = new Ice.OperationNotExistException();
                    }
                    ex.id.__read(istr);
                    ex.facet = istr.readString();
                    ex.operation = istr.readString();
                    throw ex;
                }
                case 5:
                    throw new Ice.UnknownLocalException(istr.readString());
                case 6:
                    throw new Ice.UnknownUserException(istr.readString());
                default:
                    throw new Ice.UnknownException(istr.readString());
            }
        }
    }

    /// <summary>
    /// The client end of a connection: sends requests and matches replies by request id.
    /// </summary>
    internal sealed class ClientConnection
    {
        private readonly Ice.Communicator _communicator;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly Dictionary<int, Pending> _pending = new Dictionary<int, Pending>();
        private int _nextId;
        internal volatile bool closed;

        internal ClientConnection(Ice.Communicator communicator, string id, string host, int port)
        {
            _communicator = communicator;
            _client = new TcpClient();
            try
            {
                if(!_client.ConnectAsync(host, port).Wait(10000))
                {
                    throw new Ice.ConnectFailedException("timed out connecting to " + host + ":" + port);
                }
            }
            catch(System.AggregateException ex)
            {
                _client.Close();
                throw new Ice.ConnectFailedException(host + ":" + port + ": " + ex.InnerException.Message);
            }
            _client.NoDelay = true;
            _stream = _client.GetStream();
            BasicStream hello = new BasicStream(communicator);
            hello.writeString(id);
            _stream.Write(Frames.make(Frames.Hello, hello, null));
            Thread t = new Thread(run);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Sends the request; callback, if any, runs when it ends, else the caller waits on done.
        /// </summary>
        internal Pending send(Reference r, string op, Ice.OperationMode mode, Ice.Context ctx, BasicStream parameters, System.Action<Pending> callback)
        {
            Pending p = new Pending();
            p.callback = callback;
            BasicStream h = new BasicStream(_communicator);
            lock(this)
            {
                if(closed)
                {
                    throw new Ice.ConnectionLostException("connection closed");
                }
                int id = ++_nextId;
                h.writeInt(id);
                r.identity.__write(h);
                h.writeString(r.facet);
                h.writeString(op);
                h.writeByte((byte)mode);
                h.writeContext(ctx);
                _pending[id] = p;
                try
                {
                    _stream.Write(Frames.make(Frames.Request, h, parameters));
                }
                catch(System.Exception ex)
                {
                    _pending.Remove(id);
                    throw new Ice.ConnectionLostException(ex.Message);
                }
            }
            return p;
        }

        internal void forget(Pending p)
        {
            lock(this)
            {
                foreach(KeyValuePair<int, Pending> e in _pending)
                {
                    if(e.Value == p)
                    {
                        _pending.Remove(e.Key);
                        break;
                    }
                }
            }
        }

        internal void close()
        {
            closed = true;
            _client.Close();
        }

        private void run()
        {
            try
            {
                byte[] f;
                while((f = Frames.read(_stream)) != null)
                {
                    if(f[0] != Frames.Reply)
                    {
                        continue;
                    }
                    BasicStream s = new BasicStream(_communicator, f, 1);
                    int id = s.readInt();
                    Pending p;
                    lock(this)
                    {
                        if(!_pending.Remove(id, out p))
                        {
                            continue;
                        }
                    }
                    p.status = s.readByte();
                    p.frame = f;
                    p.complete();
                }
            }
            catch(System.Exception)
            {
            }
            List<Pending> lost;
            lock(this)
            {
                closed = true;
                lost = new List<Pending>(_pending.Values);
                _pending.Clear();
            }
            _client.Close();
            foreach(Pending p in lost)
            {
                p.failure = new Ice.ConnectionLostException("connection closed");
                p.complete();
            }
        }
    }

    /// <summary>
    /// The server end of a connection: each request is dispatched on a thread of its own.
    /// </summary>
    internal sealed class ServerConnection
    {
        private readonly Ice.ObjectAdapter _adapter;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private Ice.Connection _con;

        internal ServerConnection(Ice.ObjectAdapter adapter, TcpClient client)
        {
            _adapter = adapter;
            _client = client;
            _client.NoDelay = true;
            _stream = client.GetStream();
        }

        internal void start()
        {
            Thread t = new Thread(run);
            t.IsBackground = true;
            t.Start();
        }

        internal void close()
        {
            _client.Close();
        }

        internal void send(byte[] frame)
        {
            lock(this)
            {
                try
                {
                    _stream.Write(frame);
                }
                catch(System.Exception)
                {
                    // The client is gone; so is its reply.
                }
            }
        }

        private void run()
        {
            Ice.Communicator communicator = _adapter.getCommunicator();
            try
            {
                byte[] f;
                while((f = Frames.read(_stream)) != null)
                {
                    BasicStream s = new BasicStream(communicator, f, 1);
                    if(f[0] == Frames.Hello)
                    {
                        _con = new Ice.Connection(s.readString());
                        continue;
                    }
                    if(f[0] != Frames.Request)
                    {
                        continue;
                    }
                    int id = s.readInt();
                    Ice.Current current = new Ice.Current();
                    current.adapter = _adapter;
                    current.con = _con;
                    current.id.__read(s);
                    current.facet = s.readString();
                    current.operation = s.readString();
                    current.mode = (Ice.OperationMode)s.readByte();
                    current.ctx = s.readContext();
                    Incoming inc = new Incoming(this, id, current, s);
                    Thread t = new Thread(inc.dispatch);
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch(System.Exception)
            {
            }
            _client.Close();
        }
    }
}
