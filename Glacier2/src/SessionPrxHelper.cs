/*
 * Client-side proxy for a session, whose one operation, destroy, runs through a delegate from
 * __getDelegate with retries on local failures. Casts and stream helpers produce this proxy type.
 * It follows the session manager proxy, except that destroy returns nothing and makes no two-way
 * check.
 */
namespace Glacier2
{
public sealed class SessionPrxHelper : Ice.ObjectPrxHelperBase, SessionPrx
{
    public void destroy()
    {
        destroy(__defaultContext());
    }

    public void destroy(Ice.Context context)
    {
        // The loop exits only by return or by an exception; cnt is threaded through
        // __handleException so attempts are counted across passes.
        int cnt = 0;
        while(true)
        {
            try
            {
                Ice._ObjectDel delBase = __getDelegate();
                _SessionDel del = (_SessionDel)delBase;
                del.destroy(context);
                return;
            }
            catch(IceInternal.NonRepeatable nr)
            {
                // Local failures that the delegates wrap as NonRepeatable, such as one raised by a
                // collocated servant, are rethrown unwrapped with no further attempt.
                __rethrowException(nr.get());
            }
            catch(Ice.LocalException __ex)
            {
                cnt = __handleException(__ex, cnt);
            }
        }
    }
    
    public static SessionPrx checkedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        // Already of this type: returned unchanged without contacting the target.
        if(b is SessionPrx)
        {
            return (SessionPrx)b;
        }
        // Example: a proxy to a servant whose __ids contain "::Glacier2::Session" passes this
        // check and is copied into a new SessionPrxHelper.
        if(b.ice_isA("::Glacier2::Session"))
        {
            SessionPrxHelper w = new SessionPrxHelper();
            w.__copyFrom(b);
            return w;
        }
        return null;
    }

    public static SessionPrx checkedCast(Ice.ObjectPrx b, Ice.Context ctx)
    {
        if(b == null)
        {
            return null;
        }
        if(b is SessionPrx)
        {
            return (SessionPrx)b;
        }
        if(b.ice_isA("::Glacier2::Session", ctx))
        {
            SessionPrxHelper w = new SessionPrxHelper();
            w.__copyFrom(b);
            return w;
        }
        return null;
    }

    public static SessionPrx checkedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        // ice_newFacet gives a proxy to facet f of the same object; if that facet is missing,
        // FacetNotExistException is caught and null returned.
        Ice.ObjectPrx bb = b.ice_newFacet(f);
        try
        {
            if(bb.ice_isA("::Glacier2::Session"))
            {
                SessionPrxHelper w = new SessionPrxHelper();
                w.__copyFrom(bb);
                return w;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static SessionPrx checkedCast(Ice.ObjectPrx b, string f, Ice.Context ctx)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_newFacet(f);
        try
        {
            if(bb.ice_isA("::Glacier2::Session", ctx))
            {
                SessionPrxHelper w = new SessionPrxHelper();
                w.__copyFrom(bb);
                return w;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static SessionPrx uncheckedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        SessionPrxHelper w = new SessionPrxHelper();
        w.__copyFrom(b);
        return w;
    }

    public static SessionPrx uncheckedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        // The facet proxy is wrapped without checking that the facet exists.
        Ice.ObjectPrx bb = b.ice_newFacet(f);
        SessionPrxHelper w = new SessionPrxHelper();
        w.__copyFrom(bb);
        return w;
    }
    
    protected override Ice._ObjectDelM __createDelegateM()
    {
        return new _SessionDelM();
    }

    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _SessionDelD();
    }
    
    public static void __write(IceInternal.BasicStream __os, SessionPrx __v)
    {
        __os.writeProxy(__v);
    }

    public static SessionPrx __read(IceInternal.BasicStream __is)
    {
        // Null on the stream maps to a null proxy; a non-null one is wrapped unchecked.
        Ice.ObjectPrx proxy = __is.readProxy();
        if(proxy != null)
        {
            SessionPrxHelper result = new SessionPrxHelper();
            result.__copyFrom(proxy);
            return result;
        }
        return null;
    }
}

}
