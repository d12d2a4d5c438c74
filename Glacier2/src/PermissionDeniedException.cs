/*
 * Defines an Ice user exception that carries one reason string, compares instances by that string,
 * and marshals to and from a BasicStream. __write puts the type id ahead of a slice that holds
 * reason, and __read takes them back in the same order. __read skips the id when the caller has
 * already consumed it. The OutputStream and InputStream overloads always throw MarshalException
 * instead of marshaling.
 */
namespace Glacier2
{

    using System;

    public class PermissionDeniedException : Ice.UserException
    {
        /// <summary>
        /// The parameterless and exception-only constructors use _dflt as the message; the other
        /// two take the caller's message.
        /// </summary>
        public PermissionDeniedException() : base(_dflt)
        {
        }

        public PermissionDeniedException(string __m) : base(__m)
        {
        }

        public PermissionDeniedException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public PermissionDeniedException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        /// <summary>
        /// h_ starts at 0, so the result is reason.GetHashCode(), or 0 when reason is null; this
        /// agrees with Equals, which also looks only at reason.
        /// </summary>
        public override int GetHashCode()
        {
            int h_ = 0;
            if(reason != null)
            {
                h_ = 5 * h_ + reason.GetHashCode();
            }
            return h_;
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
            // A non-null argument of any other type throws ArgumentException here instead of
            // returning false.
            PermissionDeniedException r__ = rhs__ as PermissionDeniedException;
            if(r__ == null)
            {
                throw new System.ArgumentException("expected argument of type `PermissionDeniedException'", "rhs__");
            }
            // object.Equals counts two null reasons as equal and a null against a non-null as
            // unequal.
            if(!object.Equals(reason, r__.reason))
            {
                return false;
            }
            return true;
        }

        public static bool Equals(PermissionDeniedException lhs__, PermissionDeniedException rhs__)
        {
            // Two nulls are equal, a null on one side only is unequal, and otherwise the instance
            // Equals decides, so operator== and operator!= never dereference null.
            return ReferenceEquals(lhs__, null) ? ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
        }

        public static bool operator== (PermissionDeniedException lhs__, PermissionDeniedException rhs__)
        {
            return Equals(lhs__, rhs__);
        }

        public static bool operator!= (PermissionDeniedException lhs__, PermissionDeniedException rhs__)
        {
            return !Equals(lhs__, rhs__);
        }

        private static readonly string _dflt = "PermissionDeniedException";

        public override void __write(IceInternal.BasicStream os__)
        {
            // The type id goes before the slice; __read reads it only when rid__ is true.
            os__.writeString("::Glacier2::PermissionDeniedException");
            os__.startWriteSlice();
            // reason is the slice's only content, so __read must read exactly one string between
            // startReadSlice and endReadSlice.
            os__.writeString(reason);
            os__.endWriteSlice();
        }

        public override void __read(IceInternal.BasicStream is__, bool rid__)
        {
            // rid__ says whether the type id is still in the stream; if so, it is read and
            // discarded here.
            if(rid__)
            {
                is__.readString();
            }
            is__.startReadSlice();
            reason = is__.readString();
            is__.endReadSlice();
        }

        public override void __write(Ice.OutputStream outS__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception Glacier2::PermissionDeniedException was not generated with stream support";
            throw ex;
        }

        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception Glacier2::PermissionDeniedException was not generated with stream support";
            throw ex;
        }

        public override bool __usesClasses()
        {
            return false;
        }

        public string reason;
    }
}
