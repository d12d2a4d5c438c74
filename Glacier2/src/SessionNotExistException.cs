/*
 * Ice user exception with no data members, so every instance equals every other and all share the
 * hash code 0. __write emits the type id followed by an empty slice, and __read consumes the same.
 * __read takes the id only when rid__ says it is still in the stream. The OutputStream and
 * InputStream overloads always throw MarshalException.
 */
namespace Glacier2
{

    using System;

    public class SessionNotExistException : Ice.UserException
    {
        public SessionNotExistException() : base(_dflt)
        {
        }

        public SessionNotExistException(string __m) : base(__m)
        {
        }

        public SessionNotExistException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public SessionNotExistException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        public override int GetHashCode()
        {
            // A constant 0 agrees with Equals, which treats all instances as equal.
            return 0;
        }

        public override bool Equals(object rhs__)
        {
            if(rhs__ == null)
            {
                return false;
            }
            if(ReferenceEquals(this, rhs__))
            {
                return true;
            }
            // A non-null argument of another type throws ArgumentException instead of returning
            // false.
            if(!(rhs__ is SessionNotExistException))
            {
                throw new System.ArgumentException("expected argument of type `SessionNotExistException'", "rhs__");
            }
            // With no fields to compare, any two instances are equal.
            return true;
        }

        public static bool Equals(SessionNotExistException lhs__, SessionNotExistException rhs__)
        {
            // Two nulls are equal, a single null is unequal, and otherwise the instance Equals
            // decides.
            return ReferenceEquals(lhs__, null) ? ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
        }

        public static bool operator== (SessionNotExistException lhs__, SessionNotExistException rhs__)
        {
            return Equals(lhs__, rhs__);
        }

        public static bool operator!= (SessionNotExistException lhs__, SessionNotExistException rhs__)
        {
            return !Equals(lhs__, rhs__);
        }

        private static readonly string _dflt = "SessionNotExistException";

        public override void __write(IceInternal.BasicStream os__)
        {
            os__.writeString("::Glacier2::SessionNotExistException");
            // The slice is empty but still framed, so the reader's startReadSlice and endReadSlice
            // match it.
            os__.startWriteSlice();
            os__.endWriteSlice();
        }

        public override void __read(IceInternal.BasicStream is__, bool rid__)
        {
            // When rid__ is false, the caller has already consumed the type id.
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
            ex.reason = "exception Glacier2::SessionNotExistException was not generated with stream support";
            throw ex;
        }

        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception Glacier2::SessionNotExistException was not generated with stream support";
            throw ex;
        }

        public override bool __usesClasses()
        {
            return false;
        }
    }
}
