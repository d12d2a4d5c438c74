// Stand-in for the RPC runtime that the four parts call (namespaces Ice and IceInternal): the
// exception types. Written from the parts' callers; not the original runtime.
namespace Ice
{
    public abstract class Exception : System.Exception
    {
        public Exception()
        {
        }

        public Exception(string m) : base(m)
        {
        }

        public Exception(string m, System.Exception inner) : base(m, inner)
        {
        }
    }

    public class LocalException : Exception
    {
        public LocalException()
        {
        }

        public LocalException(string m) : base(m)
        {
        }

        public override string Message
        {
            get
            {
                string m = base.Message;
                return m.StartsWith("Exception of type") ? GetType().FullName : GetType().FullName + ": " + m;
            }
        }
    }

    /// <summary>
    /// Base of the declared exceptions: each writes its type id and its slices, and reads them back.
    /// </summary>
    public abstract class UserException : Exception
    {
        public UserException()
        {
        }

        public UserException(string m) : base(m)
        {
        }

        public UserException(System.Exception inner) : base(null, inner)
        {
        }

        public UserException(string m, System.Exception inner) : base(m, inner)
        {
        }

        public abstract void __write(IceInternal.BasicStream os__);

        public abstract void __read(IceInternal.BasicStream is__, bool rid__);

        public virtual void __write(OutputStream outS__)
        {
            throw new MarshalException("no stream support");
        }

        public virtual void __read(InputStream inS__, bool rid__)
        {
            throw new MarshalException("no stream support");
        }

        public virtual bool __usesClasses()
        {
            return false;
        }
    }

    public class MarshalException : LocalException
    {
        public string reason;

        public MarshalException()
        {
        }

        public MarshalException(string reason) : base(reason)
        {
            this.reason = reason;
        }

        public override string Message
        {
            get { return GetType().FullName + (reason != null ? ": " + reason : ""); }
        }
    }

    /// <summary>
    /// The target object, facet or operation was not found; carries what was asked for.
    /// </summary>
    public class RequestFailedException : LocalException
    {
        public Identity id;
        public string facet;
        public string operation;

        public override string Message
        {
            get { return GetType().FullName + ": " + Util.identityToString(id) + (string.IsNullOrEmpty(facet) ? "" : " -f " + facet) + " " + operation; }
        }
    }

    public class ObjectNotExistException : RequestFailedException
    {
    }

    public class FacetNotExistException : RequestFailedException
    {
    }

    public class OperationNotExistException : RequestFailedException
    {
    }

    /// <summary>
    /// The server answered with a failure it could not pass on as such; unknown says what it was.
    /// </summary>
    public class UnknownException : LocalException
    {
        public string unknown;

        public UnknownException()
        {
        }

        public UnknownException(string unknown) : base(unknown)
        {
            this.unknown = unknown;
        }
    }

    public class UnknownLocalException : UnknownException
    {
        public UnknownLocalException()
        {
        }

        public UnknownLocalException(string unknown) : base(unknown)
        {
        }
    }

    public class UnknownUserException : UnknownException
    {
        public UnknownUserException()
        {
        }

        public UnknownUserException(string unknown) : base(unknown)
        {
        }
    }

    /// <summary>
    /// Thrown by a collocated delegate for a call that must go over the wire instead.
    /// </summary>
    public class CollocationOptimizationException : LocalException
    {
    }

    /// <summary>
    /// The call did not reach the server: no connection could be made.
    /// </summary>
    public class ConnectFailedException : LocalException
    {
        public ConnectFailedException(string m) : base(m)
        {
        }
    }

    /// <summary>
    /// The connection closed while a call was on it.
    /// </summary>
    public class ConnectionLostException : LocalException
    {
        public ConnectionLostException(string m) : base(m)
        {
        }
    }

    public class TimeoutException : LocalException
    {
    }

    public class CommunicatorDestroyedException : LocalException
    {
    }
}
