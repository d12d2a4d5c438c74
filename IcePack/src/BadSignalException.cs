/*
 * Exception raised for a signal name the node does not know; it holds no fields. Marshalling over
 * BasicStream writes the type id and an empty slice, and reading mirrors that order. Both
 * stream-API overloads always throw MarshalException.
 */
namespace IcePack
{

    using System;

    /// <summary>
    /// The signal name is not one the node knows.
    /// </summary>
    public class BadSignalException : Ice.UserException
    {
        /// <summary>
        /// With no message given, the static _dflt text becomes the message.
        /// </summary>
        public BadSignalException() : base(_dflt)
        {
        }

        public BadSignalException(string __m) : base(__m)
        {
        }

        public BadSignalException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public BadSignalException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        private static readonly string _dflt = "BadSignalException";

        public override void __write(IceInternal.BasicStream os__)
        {
            os__.writeString("::IcePack::BadSignalException");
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
            ex.reason = "exception IcePack::BadSignalException was not generated with stream support";
            throw ex;
        }

        /// <summary>
        /// Reading through Ice.InputStream never succeeds: it always throws.
        /// </summary>
        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::BadSignalException was not generated with stream support";
            throw ex;
        }

        /// <summary>
        /// Returns false because the exception has no members, so none of them can be a class
        /// instance.
        /// </summary>
        public override bool __usesClasses()
        {
            return false;
        }
    }
}
