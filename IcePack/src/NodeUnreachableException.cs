/*
 * Exception raised when a node exists but does not answer; it has no fields. Writing to a
 * BasicStream emits the type id, then an empty slice, and reading consumes them in the same order.
 * Both Ice stream-API overloads always throw MarshalException rather than marshal it.
 */
namespace IcePack
{

    using System;

    /// <summary>
    /// The node exists but does not answer.
    /// </summary>
    public class NodeUnreachableException : Ice.UserException
    {
        /// <summary>
        /// Both this constructor and the exception-only one use the static _dflt text as the
        /// message.
        /// </summary>
        public NodeUnreachableException() : base(_dflt)
        {
        }

        public NodeUnreachableException(string __m) : base(__m)
        {
        }

        public NodeUnreachableException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public NodeUnreachableException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        private static readonly string _dflt = "NodeUnreachableException";

        public override void __write(IceInternal.BasicStream os__)
        {
            // Written before the slice, so a reader can identify the exception first.
            os__.writeString("::IcePack::NodeUnreachableException");
            os__.startWriteSlice();
            os__.endWriteSlice();
        }

        public override void __read(IceInternal.BasicStream is__, bool rid__)
        {
            if(rid__)
            {
                is__.readString();
            }
            is__.startReadSlice();
            is__.endReadSlice();
        }

        /// <summary>
        /// This overload always fails with MarshalException.
        /// </summary>
        public override void __write(Ice.OutputStream outS__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::NodeUnreachableException was not generated with stream support";
            throw ex;
        }

        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::NodeUnreachableException was not generated with stream support";
            throw ex;
        }

        public override bool __usesClasses()
        {
            return false;
        }
    }
}
