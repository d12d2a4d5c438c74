/*
 * Exception raised when an object with the same identity is already registered; it has no members.
 * Over BasicStream it is sent as its type id and an empty slice, read back symmetrically. The
 * Ice.OutputStream and Ice.InputStream overloads always throw MarshalException.
 */
namespace IcePack
{

    using System;

    /// <summary>
    /// An object with the same identity is already registered.
    /// </summary>
    public class ObjectExistsException : Ice.UserException
    {
        /// <summary>
        /// The default message comes from the static _dflt, which is set before any constructor
        /// runs.
        /// </summary>
        public ObjectExistsException() : base(_dflt)
        {
        }

        public ObjectExistsException(string __m) : base(__m)
        {
        }

        public ObjectExistsException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public ObjectExistsException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        private static readonly string _dflt = "ObjectExistsException";

        public override void __write(IceInternal.BasicStream os__)
        {
            os__.writeString("::IcePack::ObjectExistsException");
            os__.startWriteSlice();
            os__.endWriteSlice();
        }

        public override void __read(IceInternal.BasicStream is__, bool rid__)
        {
            if(rid__)
            {
                is__.readString();
            }
            // Nothing lies between slice start and end, but both calls are still needed to mirror
            // __write.
            is__.startReadSlice();
            is__.endReadSlice();
        }

        public override void __write(Ice.OutputStream outS__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::ObjectExistsException was not generated with stream support";
            throw ex;
        }

        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::ObjectExistsException was not generated with stream support";
            throw ex;
        }

        /// <summary>
        /// Returns false since the exception holds no class-typed members.
        /// </summary>
        public override bool __usesClasses()
        {
            return false;
        }
    }
}
