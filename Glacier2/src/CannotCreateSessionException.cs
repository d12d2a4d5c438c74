/*
 * An Ice user exception whose only state is the public reason string. Equality and hashing compare
 * reason alone, and the BasicStream overrides marshal it as a type id followed by one slice
 * holding reason.
 */
namespace Glacier2
{
public class CannotCreateSessionException : Ice.UserException
{
    public CannotCreateSessionException() : base(_dflt)
    {
    }

    public CannotCreateSessionException(string __m) : base(__m)
    {
    }

    public CannotCreateSessionException(System.Exception __ex) : base(_dflt, __ex)
    {
    }

    public CannotCreateSessionException(string __m, System.Exception __ex) : base(__m, __ex)
    {
    }

    /// <summary>
    /// Default message passed to the base class by the two constructors that take no message.
    /// </summary>
    private static readonly string _dflt = "CannotCreateSessionException";
    public string reason;

    /// <summary>
    /// With one member the multiplier has no effect: the hash is reason's own hash code, or 0 when
    /// reason is null.
    /// </summary>
    public override int GetHashCode()
    {
        int __h = 0;
        if(reason != null)
        {
            __h = 5 * __h + reason.GetHashCode();
        }
        return __h;
    }

    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        if(!(__other is CannotCreateSessionException))
        {
            throw new System.ArgumentException("expected argument of type `CannotCreateSessionException'", "__other");
        }
        // object.Equals treats two null reasons as equal and a null against a non-null one as
        // unequal.
        if(!object.Equals(reason, ((CannotCreateSessionException)__other).reason))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(CannotCreateSessionException __lhs, CannotCreateSessionException __rhs)
    {
        // A null left side equals only a null right side; otherwise the instance Equals decides.
        return object.ReferenceEquals(__lhs, null) ? object.ReferenceEquals(__rhs, null) : __lhs.Equals(__rhs);
    }

    public static bool operator==(CannotCreateSessionException __lhs, CannotCreateSessionException __rhs)
    {
        return Equals(__lhs, __rhs);
    }

    public static bool operator!=(CannotCreateSessionException __lhs, CannotCreateSessionException __rhs)
    {
        return !Equals(__lhs, __rhs);
    }

    #region Marshaling support

    public override void __write(IceInternal.BasicStream __os)
    {
        // The type id is written ahead of the slice; __read consumes it only when __rid is true.
        __os.writeString("::Glacier2::CannotCreateSessionException");
        __os.startWriteSlice();
        __os.writeString(reason);
        __os.endWriteSlice();
    }

    public override void __read(IceInternal.BasicStream __is, bool __rid)
    {
        if(__rid)
        {
            __is.readString();
        }
        __is.startReadSlice();
        reason = __is.readString();
        __is.endReadSlice();
    }

    public override void __write(Ice.OutputStream __outS)
    {
        // Only the BasicStream path works; the Ice.OutputStream and Ice.InputStream overrides
        // always throw MarshalException with this reason.
        Ice.MarshalException ex = new Ice.MarshalException();
        ex.reason = "exception Glacier2::CannotCreateSessionException was not generated with stream support";
        throw ex;
    }

    public override void __read(Ice.InputStream __inS, bool __rid)
    {
        Ice.MarshalException ex = new Ice.MarshalException();
        ex.reason = "exception Glacier2::CannotCreateSessionException was not generated with stream support";
        throw ex;
    }

    /// <summary>
    /// False because the only member is a string, with no class instances to marshal.
    /// </summary>
    public override bool __usesClasses()
    {
        return false;
    }
    #endregion
}

}
