// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): the plain
// types a request carries. Written from the parts' callers; not the original runtime.
namespace Ice
{
    using System.Collections.Generic;

    public struct Identity
    {
        public string name;
        public string category;

        public Identity(string name, string category)
        {
            this.name = name;
            this.category = category;
        }

        public override int GetHashCode()
        {
            return (name ?? "").GetHashCode() * 5 + (category ?? "").GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is Identity o && (name ?? "") == (o.name ?? "") && (category ?? "") == (o.category ?? "");
        }

        public static bool operator==(Identity lhs, Identity rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator!=(Identity lhs, Identity rhs)
        {
            return !lhs.Equals(rhs);
        }

        public void __write(IceInternal.BasicStream __os)
        {
            __os.writeString(name);
            __os.writeString(category);
        }

        public void __read(IceInternal.BasicStream __is)
        {
            name = __is.readString();
            category = __is.readString();
        }
    }

    public class Context : Dictionary<string, string>
    {
    }

    public enum OperationMode
    {
        Normal,
        Nonmutating,
        Idempotent
    }

    /// <summary>
    /// The client a request came from: requests of one communicator, over the wire or collocated,
    /// have equal connections.
    /// </summary>
    public sealed class Connection
    {
        private readonly string _peer;

        internal Connection(string peer)
        {
            _peer = peer;
        }

        public override bool Equals(object other)
        {
            return other is Connection c && c._peer == _peer;
        }

        public override int GetHashCode()
        {
            return _peer.GetHashCode();
        }

        public override string ToString()
        {
            return _peer;
        }
    }

    /// <summary>
    /// What a servant learns of the request it is serving.
    /// </summary>
    public class Current
    {
        public ObjectAdapter adapter;
        public Connection con;
        public Identity id;
        public string facet = "";
        public string operation;
        public OperationMode mode;
        public Context ctx = new Context();
    }

    public class SliceChecksumDict : Dictionary<string, string>
    {
    }

    public sealed class SliceChecksumDictHelper
    {
        public static void write(IceInternal.BasicStream __os, SliceChecksumDict __v)
        {
            __os.writeSize(__v == null ? 0 : __v.Count);
            if(__v != null)
            {
                foreach(KeyValuePair<string, string> e in __v)
                {
                    __os.writeString(e.Key);
                    __os.writeString(e.Value);
                }
            }
        }

        public static SliceChecksumDict read(IceInternal.BasicStream __is)
        {
            int sz = __is.readSize();
            __is.startSeq(sz, 2);
            SliceChecksumDict r = new SliceChecksumDict();
            for(int i = 0; i < sz; ++i)
            {
                string k = __is.readString();
                r[k] = __is.readString();
                __is.checkSeq();
                __is.endElement();
            }
            __is.endSeq(sz);
            return r;
        }
    }

    public sealed class ByteSeqHelper
    {
        public static void write(IceInternal.BasicStream __os, byte[] __v)
        {
            __os.writeByteSeq(__v);
        }

        public static byte[] read(IceInternal.BasicStream __is)
        {
            return __is.readByteSeq();
        }
    }

    /// <summary>
    /// Parameter type of the stream overloads that the generated types refuse; nothing implements it.
    /// </summary>
    public interface OutputStream
    {
    }

    public interface InputStream
    {
    }

    public sealed class Util
    {
        public static Communicator initialize()
        {
            return new Communicator();
        }

        /// <summary>
        /// "category/name" or "name".
        /// </summary>
        public static Identity stringToIdentity(string s)
        {
            // Everything before the first slash becomes the category and the rest the name, with
            // no escape handling and no check for more slashes; Ice's stringToIdentity decodes
            // backslash escapes and rejects a second unescaped slash.
            int slash = s.IndexOf('/');
            return slash < 0 ? new Identity(s, "") : new Identity(s.Substring(slash + 1), s.Substring(0, slash));
        }

        public static string identityToString(Identity id)
        {
            // The parts are joined as they are, without escaping a slash or other special
            // character, whereas Ice escapes them so that stringToIdentity can read the string
            // back.
            return string.IsNullOrEmpty(id.category) ? id.name : id.category + "/" + id.name;
        }
    }
}
