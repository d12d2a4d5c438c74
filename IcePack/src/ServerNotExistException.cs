/*
 * Exception raised when no server of the given name is deployed; it has no data members. On a
 * BasicStream it is the type id followed by an empty slice, and reading follows the same order.
 * The Ice.OutputStream and Ice.InputStream overloads always throw MarshalException.
 */
namespace IcePack
{

    using System;

    /// <summary>
    /// No server of that name is deployed.
    /// </summary>
    public class ServerNotExistException : Ice.UserException
    {
        /// <summary>
        /// The no-argument and exception-only constructors take their message from _dflt.
        /// </summary>
        public ServerNotExistException() : base(_dflt)
        {
        }

        public ServerNotExistException(string __m) : base(__m)
        {
        }

        public ServerNotExistException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public ServerNotExistException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        private static readonly string _dflt = "ServerNotExistException";

        public override void __write(IceInternal.BasicStream os__)
        {
            // The id sits outside the slice so the reader can tell which exception this is before
            // opening the slice.
            os__.writeString("::IcePack::ServerNotExistException");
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

        public override void __write(Ice.OutputStream outS__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::ServerNotExistException was not generated with stream support";
            throw ex;
        }

        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::ServerNotExistException was not generated with stream support";
            throw ex;
        }

        /// <summary>
        /// Returns false because there are no members, and so no class instances.
        /// </summary>
        public override bool __usesClasses()
        {
            return false;
        }
    }
}
