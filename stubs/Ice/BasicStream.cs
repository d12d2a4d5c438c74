// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): the
// marshalling stream. Its encoding is this stand-in's own; both ends of a call run this code.
namespace IceInternal
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Little-endian buffer of a request's or a reply's data: primitives, sizes, strings, proxies,
    /// class instances by value (an index per instance, the instances after the data) and user
    /// exceptions (a flag, the type id and the slices).
    /// </summary>
    public class BasicStream
    {
        private readonly Ice.Communicator _communicator;
        private byte[] _buf;
        private int _pos;
        private int _len;
        private readonly Stack<int> _slices = new Stack<int>();
        private readonly Stack<int[]> _seqs = new Stack<int[]>();
        private readonly Dictionary<Ice.Object, int> _written = new Dictionary<Ice.Object, int>(ReferenceEqualityComparer.Instance);
        private List<Ice.Object> _pending = new List<Ice.Object>();
        private readonly Dictionary<int, Ice.Object> _read = new Dictionary<int, Ice.Object>();
        private readonly Dictionary<int, List<Patcher>> _patchers = new Dictionary<int, List<Patcher>>();
        private static readonly Dictionary<string, System.Type> _types = new Dictionary<string, System.Type>();

        public BasicStream(Ice.Communicator communicator)
        {
            _communicator = communicator;
            _buf = new byte[64];
        }

        public BasicStream(Ice.Communicator communicator, byte[] data, int offset)
        {
            _communicator = communicator;
            _buf = data;
            _pos = offset;
            _len = data.Length;
        }

        public byte[] ToArray()
        {
            byte[] r = new byte[_len];
            System.Buffer.BlockCopy(_buf, 0, r, 0, _len);
            return r;
        }

        internal void reset(byte[] data, int offset)
        {
            _buf = data;
            _pos = offset;
            _len = data.Length;
        }

        private int remaining()
        {
            return _len - _pos;
        }

        private void need(int n)
        {
            if(n < 0 || _pos + n > _len)
            {
                throw new Ice.MarshalException("out of bounds");
            }
        }

        private void grow(int n)
        {
            if(_len + n > _buf.Length)
            {
                System.Array.Resize(ref _buf, System.Math.Max(_buf.Length * 2, _len + n));
            }
        }

        public void writeByte(byte v)
        {
            grow(1);
            _buf[_len++] = v;
        }

        public byte readByte()
        {
            need(1);
            return _buf[_pos++];
        }

        public void writeBool(bool v)
        {
            writeByte(v ? (byte)1 : (byte)0);
        }

        public bool readBool()
        {
            return readByte() != 0;
        }

        public void writeInt(int v)
        {
            grow(4);
            System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(new System.Span<byte>(_buf, _len, 4), v);
            _len += 4;
        }

        public int readInt()
        {
            need(4);
            int v = System.Buffers.Binary.BinaryPrimitives.ReadInt32LittleEndian(new System.ReadOnlySpan<byte>(_buf, _pos, 4));
            _pos += 4;
            return v;
        }

        /// <summary>
        /// One byte below 255, else 255 and an int.
        /// </summary>
        public void writeSize(int v)
        {
            if(v < 255)
            {
                writeByte((byte)v);
            }
            else
            {
                writeByte(255);
                writeInt(v);
            }
        }

        public int readSize()
        {
            byte b = readByte();
            if(b < 255)
            {
                return b;
            }
            int v = readInt();
            if(v < 0)
            {
                throw new Ice.MarshalException("negative size");
            }
            return v;
        }

        public void writeString(string v)
        {
            byte[] b = Encoding.UTF8.GetBytes(v ?? "");
            writeSize(b.Length);
            grow(b.Length);
            System.Buffer.BlockCopy(b, 0, _buf, _len, b.Length);
            _len += b.Length;
        }

        public string readString()
        {
            int n = readSize();
            need(n);
            string s = Encoding.UTF8.GetString(_buf, _pos, n);
            _pos += n;
            return s;
        }

        public void writeStringSeq(string[] v)
        {
            writeSize(v == null ? 0 : v.Length);
            for(int i = 0; v != null && i < v.Length; ++i)
            {
                writeString(v[i]);
            }
        }

        public string[] readStringSeq()
        {
            int n = readSize();
            startSeq(n, 1);
            string[] v = new string[n];
            for(int i = 0; i < n; ++i)
            {
                v[i] = readString();
                checkSeq();
                endElement();
            }
            endSeq(n);
            return v;
        }

        public void writeByteSeq(byte[] v)
        {
            int n = v == null ? 0 : v.Length;
            writeSize(n);
            grow(n);
            if(n > 0)
            {
                System.Buffer.BlockCopy(v, 0, _buf, _len, n);
            }
            _len += n;
        }

        public byte[] readByteSeq()
        {
            int n = readSize();
            need(n);
            byte[] v = new byte[n];
            System.Buffer.BlockCopy(_buf, _pos, v, 0, n);
            _pos += n;
            return v;
        }

        /// <summary>
        /// A null proxy is an identity with an empty name.
        /// </summary>
        public void writeProxy(Ice.ObjectPrx v)
        {
            if(v == null)
            {
                new Ice.Identity("", "").__write(this);
                return;
            }
            Reference r = ((Ice.ObjectPrxHelperBase)v).__reference();
            r.identity.__write(this);
            writeString(r.facet);
            writeString(r.host);
            writeInt(r.port);
        }

        public Ice.ObjectPrx readProxy()
        {
            Ice.Identity id = new Ice.Identity();
            id.__read(this);
            if(id.name.Length == 0)
            {
                return null;
            }
            string facet = readString();
            string host = readString();
            int port = readInt();
            Ice.ObjectPrxHelperBase p = new Ice.ObjectPrxHelperBase();
            p.__setup(new Reference(_communicator, id, facet, host.Length == 0 ? null : host, port));
            return p;
        }

        /// <summary>
        /// Refuses a count of elements that the remaining bytes cannot hold.
        /// </summary>
        public void startSeq(int n, int minSize)
        {
            if((long)n * minSize > remaining())
            {
                throw new Ice.MarshalException("sequence of " + n + " elements is larger than the data");
            }
            _seqs.Push(new int[] { n, minSize });
        }

        public void checkSeq()
        {
            int[] s = _seqs.Peek();
            if((long)(s[0] - 1) * s[1] > remaining())
            {
                throw new Ice.MarshalException("sequence is larger than the data");
            }
        }

        public void endElement()
        {
            _seqs.Peek()[0]--;
        }

        public void endSeq(int n)
        {
            _seqs.Pop();
        }

        /// <summary>
        /// A slice is its byte count (itself included) and its members.
        /// </summary>
        public void startWriteSlice()
        {
            _slices.Push(_len);
            writeInt(0);
        }

        public void endWriteSlice()
        {
            int start = _slices.Pop();
            System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(new System.Span<byte>(_buf, start, 4), _len - start);
        }

        public void startReadSlice()
        {
            int sz = readInt();
            if(sz < 4 || sz - 4 > remaining())
            {
                throw new Ice.MarshalException("bad slice size");
            }
        }

        public void endReadSlice()
        {
        }

        private void skipSlice()
        {
            int sz = readInt();
            need(sz - 4);
            _pos += sz - 4;
        }

        public void writeObject(Ice.Object v)
        {
            if(v == null)
            {
                writeInt(0);
                return;
            }
            int index;
            if(!_written.TryGetValue(v, out index))
            {
                index = _written.Count + 1;
                _written[v] = index;
                _pending.Add(v);
            }
            writeInt(index);
        }

        /// <summary>
        /// Writes the instances referenced so far, and those they reference, then a zero count.
        /// </summary>
        public void writePendingObjects()
        {
            while(_pending.Count > 0)
            {
                List<Ice.Object> l = _pending;
                _pending = new List<Ice.Object>();
                writeSize(l.Count);
                foreach(Ice.Object v in l)
                {
                    writeInt(_written[v]);
                    v.__write(this);
                }
            }
            writeSize(0);
        }

        public void readObject(Patcher p)
        {
            int index = readInt();
            Ice.Object v;
            if(index == 0)
            {
                p.patch(null);
            }
            else if(_read.TryGetValue(index, out v))
            {
                p.patch(v);
            }
            else
            {
                List<Patcher> l;
                if(!_patchers.TryGetValue(index, out l))
                {
                    _patchers[index] = l = new List<Patcher>();
                }
                l.Add(p);
            }
        }

        /// <summary>
        /// Reads the instances after the data, each made by the first of its type ids that names a
        /// class here, and hands each to the patchers waiting for it.
        /// </summary>
        public void readPendingObjects()
        {
            int n;
            while((n = readSize()) > 0)
            {
                for(int i = 0; i < n; ++i)
                {
                    int index = readInt();
                    Ice.Object v = null;
                    while(v == null)
                    {
                        string id = readString();
                        v = create(id, typeof(Ice.Object)) as Ice.Object;
                        if(v == null)
                        {
                            skipSlice();
                        }
                    }
                    _read[index] = v;
                    v.__read(this, false);
                    List<Patcher> l;
                    if(_patchers.Remove(index, out l))
                    {
                        foreach(Patcher p in l)
                        {
                            p.patch(v);
                        }
                    }
                }
            }
            if(_patchers.Count > 0)
            {
                throw new Ice.MarshalException("reference to a missing instance");
            }
        }

        public void writeUserException(Ice.UserException v)
        {
            writeBool(v.__usesClasses());
            v.__write(this);
            if(v.__usesClasses())
            {
                writePendingObjects();
            }
        }

        /// <summary>
        /// Makes the exception named by the type id, reads it and throws it.
        /// </summary>
        public void throwException()
        {
            bool usesClasses = readBool();
            string id = readString();
            Ice.UserException ex = create(id, typeof(Ice.UserException)) as Ice.UserException;
            // Here the first type id that names no exception class ends the read with
            // UnknownUserException. Ice instead skips that slice and tries the type id of the next
            // one. It raises UnknownUserException only when no slice names a known exception.
            if(ex == null)
            {
                throw new Ice.UnknownUserException(id);
            }
            ex.__read(this, false);
            if(usesClasses)
            {
                readPendingObjects();
            }
            throw ex;
        }

        /// <summary>
        /// "::M::N" names the class M.N of any loaded assembly; null when none is of the kind asked.
        /// </summary>
        private static object create(string id, System.Type kind)
        {
            if(id == "::Ice::Object")
            {
                return kind == typeof(Ice.Object) ? new Ice.ObjectImpl() : null;
            }
            System.Type t;
            lock(_types)
            {
                if(!_types.TryGetValue(id, out t))
                {
                    string name = id.StartsWith("::") ? id.Substring(2).Replace("::", ".") : id;
                    foreach(System.Reflection.Assembly a in System.AppDomain.CurrentDomain.GetAssemblies())
                    {
                        t = a.GetType(name);
                        if(t != null)
                        {
                            break;
                        }
                    }
                    _types[id] = t;
                }
            }
            if(t == null || !kind.IsAssignableFrom(t) || t.IsAbstract || t.GetConstructor(System.Type.EmptyTypes) == null)
            {
                return null;
            }
            return System.Activator.CreateInstance(t);
        }

        internal void writeContext(Ice.Context ctx)
        {
            writeSize(ctx == null ? 0 : ctx.Count);
            if(ctx != null)
            {
                foreach(KeyValuePair<string, string> e in ctx)
                {
                    writeString(e.Key);
                    writeString(e.Value);
                }
            }
        }

        internal Ice.Context readContext()
        {
            int n = readSize();
            startSeq(n, 2);
            Ice.Context ctx = new Ice.Context();
            for(int i = 0; i < n; ++i)
            {
                string k = readString();
                ctx[k] = readString();
                checkSeq();
                endElement();
            }
            endSeq(n);
            return ctx;
        }
    }

    /// <summary>
    /// Receives a class instance once the stream has read it.
    /// </summary>
    public abstract class Patcher
    {
        protected readonly System.Type _type;

        protected Patcher(System.Type type)
        {
            _type = type;
        }

        public abstract void patch(Ice.Object v);

        protected void check(Ice.Object v)
        {
            if(v != null && !_type.IsInstanceOfType(v))
            {
                throw new Ice.MarshalException("expected an instance of " + _type.FullName + ", got " + v.GetType().FullName);
            }
        }
    }

    public sealed class ParamPatcher : Patcher
    {
        public Ice.Object value;

        public ParamPatcher(System.Type type) : base(type)
        {
        }

        public override void patch(Ice.Object v)
        {
            check(v);
            value = v;
        }
    }

    public sealed class SequencePatcher : Patcher
    {
        private readonly System.Array _seq;
        private readonly int _index;

        public SequencePatcher(System.Array seq, System.Type type, int index) : base(type)
        {
            _seq = seq;
            _index = index;
        }

        public override void patch(Ice.Object v)
        {
            check(v);
            _seq.SetValue(v, _index);
        }
    }
}
