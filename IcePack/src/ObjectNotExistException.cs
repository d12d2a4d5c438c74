/*
 * Exception raised when no object is registered under the requested identity or type; it carries
 * no data. BasicStream marshalling writes the type id, then an empty slice, and __read consumes
 * the same sequence. The overloads for Ice.OutputStream and Ice.InputStream always throw
 * MarshalException.
 */
namespace IcePack
{

    using System;

    /// <summary>
    /// No object is registered under the identity or type asked for.
    /// </summary>
    public class ObjectNotExistException : Ice.UserException
    {
        /// <summary>
        /// Without a message argument, _dflt becomes the message.
        /// </summary>
        public ObjectNotExistException() : base(_dflt)
        {
        }

        public ObjectNotExistException(string __m) : base(__m)
        {
        }

        public ObjectNotExistException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public ObjectNotExistException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        private static readonly string _dflt = "ObjectNotExistException";

        public override void __write(IceInternal.BasicStream os__)
        {
            os__.writeString("::IcePack::ObjectNotExistException");
            os__.startWriteSlice();
            os__.endWriteSlice();
        }

        public override void __read(IceInternal.BasicStream is__, bool rid__)
        {
            // When rid__ is false the caller must already have consumed the type id; only the
            // empty slice is read.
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
            ex.reason = "exception IcePack::ObjectNotExistException was not generated with stream support";
            throw ex;
        }

        /// <summary>
        /// Always throws; this type cannot be read through Ice.InputStream.
        /// </summary>
        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::ObjectNotExistException was not generated with stream support";
            throw ex;
        }

        public override bool __usesClasses()
        {
            return false;
        }
    }
}
