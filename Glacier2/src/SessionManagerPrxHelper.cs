/*
 * Client-side proxy for a session manager. create sends a user id and returns a session proxy,
 * retrying through the base class on local failures. The cast helpers turn a plain object proxy
 * into this type, and the stream helpers read and write it. __getDelegate picks the delegate that
 * runs the call, from the two factory overrides below.
 */
namespace Glacier2
{
public sealed class SessionManagerPrxHelper : Ice.ObjectPrxHelperBase, SessionManagerPrx
{
    public SessionPrx create(string userId)
    {
        return create(userId, __defaultContext());
    }

    public SessionPrx create(string userId, Ice.Context context)
    {
        // cnt carries the attempt count across loop passes through __handleException; the loop
        // ends only by a return or an exception, so giving up is left to __handleException.
        int cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("create");
                Ice._ObjectDel delBase = __getDelegate();
                _SessionManagerDel del = (_SessionManagerDel)delBase;
                return del.create(userId, context);
            }
            catch(IceInternal.NonRepeatable nr)
            {
                // A NonRepeatable wraps a local failure that the delegates raise after the servant
                // ran or the reply arrived; its inner exception is rethrown with no further
                // attempt.
                __rethrowException(nr.get());
            }
            catch(Ice.LocalException __ex)
            {
                cnt = __handleException(__ex, cnt);
            }
        }
    }
    
    public static SessionManagerPrx checkedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        // A proxy that already implements SessionManagerPrx is returned as is, with no remote
        // call.
        if(b is SessionManagerPrx)
        {
            return (SessionManagerPrx)b;
        }
        // Otherwise ice_isA asks the target object; on true the base proxy is copied into a new
        // helper with __copyFrom, on false null is returned.
        if(b.ice_isA("::Glacier2::SessionManager"))
        {
            SessionManagerPrxHelper w = new SessionManagerPrxHelper();
            w.__copyFrom(b);
            return w;
        }
        return null;
    }

    public static SessionManagerPrx checkedCast(Ice.ObjectPrx b, Ice.Context ctx)
    {
        if(b == null)
        {
            return null;
        }
        if(b is SessionManagerPrx)
        {
            return (SessionManagerPrx)b;
        }
        if(b.ice_isA("::Glacier2::SessionManager", ctx))
        {
            SessionManagerPrxHelper w = new SessionManagerPrxHelper();
            w.__copyFrom(b);
            return w;
        }
        return null;
    }

    public static SessionManagerPrx checkedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        // The facet overloads always check remotely, on a proxy for facet f;
        // FacetNotExistException is swallowed so a missing facet yields null.
        Ice.ObjectPrx bb = b.ice_newFacet(f);
        try
        {
            if(bb.ice_isA("::Glacier2::SessionManager"))
            {
                SessionManagerPrxHelper w = new SessionManagerPrxHelper();
                w.__copyFrom(bb);
                return w;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static SessionManagerPrx checkedCast(Ice.ObjectPrx b, string f, Ice.Context ctx)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_newFacet(f);
        try
        {
            if(bb.ice_isA("::Glacier2::SessionManager", ctx))
            {
                SessionManagerPrxHelper w = new SessionManagerPrxHelper();
                w.__copyFrom(bb);
                return w;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    /// <summary>
    /// No remote check is made: any non-null proxy is wrapped whatever its target's type.
    /// </summary>
    public static SessionManagerPrx uncheckedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        SessionManagerPrxHelper w = new SessionManagerPrxHelper();
        w.__copyFrom(b);
        return w;
    }

    public static SessionManagerPrx uncheckedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_newFacet(f);
        SessionManagerPrxHelper w = new SessionManagerPrxHelper();
        w.__copyFrom(bb);
        return w;
    }
    
    protected override Ice._ObjectDelM __createDelegateM()
    {
        return new _SessionManagerDelM();
    }

    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _SessionManagerDelD();
    }
    
    public static void __write(IceInternal.BasicStream __os, SessionManagerPrx __v)
    {
        __os.writeProxy(__v);
    }

    public static SessionManagerPrx __read(IceInternal.BasicStream __is)
    {
        // A null proxy on the stream comes back as null; any other is wrapped without a type
        // check.
        Ice.ObjectPrx proxy = __is.readProxy();
        if(proxy != null)
        {
            SessionManagerPrxHelper result = new SessionManagerPrxHelper();
            result.__copyFrom(proxy);
            return result;
        }
        return null;
    }
}

}
