/*
 * Client proxy for Query lookups: one object by identity, one by type, or every object with a
 * type. Each operation has an overload that supplies the default context and one that takes an
 * explicit context. The latter loops, fetching the delegate and invoking it; on a local failure it
 * passes the exception and an attempt count to __handleException, which returns the new count or
 * throws. So the loop ends only by returning a result or by letting an exception escape. The
 * static casts turn a generic proxy into this helper: checkedCast after asking the target with
 * ice_isA, uncheckedCast without asking.
 */
namespace IcePack
{

/// <summary>
/// Typed proxy for the Query interface, following the same retry and cast rules as AdminPrxHelper.
/// All three operations are read-only lookups.
/// </summary>
public sealed class QueryPrxHelper : Ice.ObjectPrxHelperBase, QueryPrx
{
    /// <summary>
    /// Finds an object by identity.
    /// </summary>
    /// <param name="id">The identity.</param>
    /// <returns>The proxy registered for the identity.</returns>
    public Ice.ObjectPrx findObjectById(Ice.Identity id)
    {
        return findObjectById(id, __defaultContext());
    }

    public Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Context __context)
    {
        // Attempt count for this call, starting at 0 and replaced on each failure by what
        // __handleException returns.
        int __cnt = 0;
        while(true)
        {
            try
            {
                // Each lookup returns a value, so proxies that cannot receive a reply are rejected
                // before anything is sent.
                __checkTwowayOnly("findObjectById");
                // The delegate is fetched inside the loop rather than once, so each retry asks
                // __getDelegate anew.
                _QueryDel __del = (_QueryDel)__getDelegate();
                return __del.findObjectById(id, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                // The exception carried by NonRepeatable, taken from get(), is what gets handled,
                // not the wrapper itself.
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Finds an object by type.
    /// </summary>
    /// <param name="type">The object type.</param>
    /// <returns>A proxy registered with that type.</returns>
    public Ice.ObjectPrx findObjectByType(string type)
    {
        return findObjectByType(type, __defaultContext());
    }

    public Ice.ObjectPrx findObjectByType(string type, Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("findObjectByType");
                _QueryDel __del = (_QueryDel)__getDelegate();
                return __del.findObjectByType(type, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Finds all the objects with the given type.
    /// </summary>
    /// <param name="type">The object type.</param>
    /// <returns>The proxies registered with that type.</returns>
    public Ice.ObjectPrx[] findAllObjectsWithType(string type)
    {
        return findAllObjectsWithType(type, __defaultContext());
    }

    public Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("findAllObjectsWithType");
                _QueryDel __del = (_QueryDel)__getDelegate();
                return __del.findAllObjectsWithType(type, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    public static QueryPrx checkedCast(Ice.ObjectPrx __obj)
    {
        QueryPrx __d = null;
        if(__obj != null)
        {
            // A proxy that already is a QueryPrx is returned as it is, without contacting the
            // target.
            if(__obj is QueryPrx)
            {
                __d = (QueryPrx)__obj;
            }
            else
            {
                // Otherwise ice_isA asks the target whether it implements ::IcePack::Query; if it
                // does not, null is returned.
                if(__obj.ice_isA("::IcePack::Query"))
                {
                    QueryPrxHelper __h = new QueryPrxHelper();
                    __h.__copyFrom(__obj);
                    __d = __h;
                }
            }
        }
        return __d;
    }

    public static QueryPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
    {
        QueryPrx __d = null;
        if(__obj != null)
        {
            if(__obj is QueryPrx)
            {
                __d = (QueryPrx)__obj;
            }
            else
            {
                // Same check as above, with __ctx sent along on the ice_isA call.
                if(__obj.ice_isA("::IcePack::Query", __ctx))
                {
                    QueryPrxHelper __h = new QueryPrxHelper();
                    __h.__copyFrom(__obj);
                    __d = __h;
                }
            }
        }
        return __d;
    }

    public static QueryPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
    {
        QueryPrx __d = null;
        if(__obj != null)
        {
            // The facet variant skips the is-QueryPrx shortcut and always checks the facet proxy
            // remotely.
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                // A missing facet raises FacetNotExistException, which is swallowed so the result
                // stays null; other exceptions propagate.
                if(__bb.ice_isA("::IcePack::Query"))
                {
                    QueryPrxHelper __h = new QueryPrxHelper();
                    __h.__copyFrom(__bb);
                    __d = __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
        }
        return __d;
    }

    public static QueryPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
    {
        QueryPrx __d = null;
        if(__obj != null)
        {
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::Query", __ctx))
                {
                    QueryPrxHelper __h = new QueryPrxHelper();
                    __h.__copyFrom(__bb);
                    __d = __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
        }
        return __d;
    }

    public static QueryPrx uncheckedCast(Ice.ObjectPrx __obj)
    {
        QueryPrx __d = null;
        if(__obj != null)
        {
            // No remote check is made: any non-null proxy is wrapped, whatever the target
            // implements.
            QueryPrxHelper __h = new QueryPrxHelper();
            __h.__copyFrom(__obj);
            __d = __h;
        }
        return __d;
    }

    public static QueryPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
    {
        QueryPrx __d = null;
        if(__obj != null)
        {
            // The new facet proxy is wrapped unchecked, even if the facet does not exist.
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            QueryPrxHelper __h = new QueryPrxHelper();
            __h.__copyFrom(__bb);
            __d = __h;
        }
        return __d;
    }

    protected override Ice._ObjectDelM __createDelegateM()
    {
        // The operations cast the delegate from __getDelegate to _QueryDel, so these two factories
        // supply Query-specific delegates.
        return new _QueryDelM();
    }

    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _QueryDelD();
    }
}

}
