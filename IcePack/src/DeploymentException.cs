/*
 * Exception for a failed deployment, update or removal, whose only data is the reason string.
 * Equality and hashing use reason alone and ignore the message, so two instances with the same
 * reason compare equal and hash alike. Over BasicStream it is written as the type id, then a slice
 * holding reason. The Ice.OutputStream and Ice.InputStream overloads always throw
 * MarshalException.
 */
namespace IcePack
{

    using System;

    /// <summary>
    /// An application, server or object could not be deployed, updated or removed; reason says why.
    /// </summary>
    public class DeploymentException : Ice.UserException
    {
        public DeploymentException() : base(_dflt)
        {
        }

        public DeploymentException(string __m) : base(__m)
        {
        }

        public DeploymentException(System.Exception __ex) : base(_dflt, __ex)
        {
        }

        public DeploymentException(string __m, System.Exception __ex) : base(__m, __ex)
        {
        }

        public override int GetHashCode()
        {
            // A null reason hashes to 0. Otherwise the result is 5 * 0 + reason.GetHashCode(),
            // which is just the string's own hash and stays consistent with Equals.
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
            DeploymentException r__ = rhs__ as DeploymentException;
            if(r__ == null)
            {
                // An argument of any other type throws ArgumentException instead of returning
                // false.
                throw new System.ArgumentException("expected argument of type `DeploymentException'", "rhs__");
            }
            // Two null reasons count as equal; a null reason and a non-null one do not.
            if(!(reason == null ? r__.reason == null : reason.Equals(r__.reason)))
            {
                return false;
            }
            return true;
        }

        public static bool Equals(DeploymentException lhs__, DeploymentException rhs__)
        {
            // ReferenceEquals does the null check because == on this type would call operator==
            // and recurse; a null lhs equals only a null rhs.
            return ReferenceEquals(lhs__, null) ? ReferenceEquals(rhs__, null) : lhs__.Equals(rhs__);
        }

        public static bool operator== (DeploymentException lhs__, DeploymentException rhs__)
        {
            return Equals(lhs__, rhs__);
        }

        public static bool operator!= (DeploymentException lhs__, DeploymentException rhs__)
        {
            return !Equals(lhs__, rhs__);
        }

        private static readonly string _dflt = "DeploymentException";

        public override void __write(IceInternal.BasicStream os__)
        {
            os__.writeString("::IcePack::DeploymentException");
            os__.startWriteSlice();
            // reason is the slice's only member, so __read must take it from the same position.
            os__.writeString(reason);
            os__.endWriteSlice();
        }

        public override void __read(IceInternal.BasicStream is__, bool rid__)
        {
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
            ex.reason = "exception IcePack::DeploymentException was not generated with stream support";
            throw ex;
        }

        public override void __read(Ice.InputStream inS__, bool rid__)
        {
            Ice.MarshalException ex = new Ice.MarshalException();
            ex.reason = "exception IcePack::DeploymentException was not generated with stream support";
            throw ex;
        }

        public override bool __usesClasses()
        {
            return false;
        }

        public string reason;
    }
}
