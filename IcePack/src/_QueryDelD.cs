/*
 * Runs the three Query lookups against a servant in the same process instead of sending a request.
 * Each method builds an Ice.Current naming the operation, gets the servant through an
 * IceInternal.Direct, calls it if it is a Query and releases the Direct on every path. A local
 * failure raised by the servant is wrapped in NonRepeatable, which marks it as coming after the
 * servant was entered. A servant of another type yields OperationNotExistException.
 */
namespace IcePack
{

/// <summary>
/// Collocated delegate for Query: each call runs directly on the local servant, and
/// ObjectNotExistException passes through as the servant throws it.
/// </summary>
public sealed class _QueryDelD : Ice._ObjectDelD, _QueryDel
{
    public Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Context __context)
    {
        // The Current is filled once, before the loop, with the operation name, the Nonmutating
        // mode and the caller's context, and it is what the servant receives.
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "findObjectById", Ice.OperationMode.Nonmutating, __context);
        // The loop body returns or throws on every path, so it runs exactly once.
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Query)
            {
                try
                {
                    return ((_QueryOperations)__obj).findObjectById(id, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    // Wrapped because the servant has already run, so a proxy's retry loop can
                    // tell this failure apart from one raised before the call.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            else
            {
                // The Direct is released before throwing, as the finally above does on the other
                // branch.
                __direct.destroy();
                // A servant that is not a Query cannot run this operation, so the exception is
                // built from the Current and carries the target's identity, facet and operation
                // name.
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }

    public Ice.ObjectPrx findObjectByType(string type, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "findObjectByType", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Query)
            {
                try
                {
                    return ((_QueryOperations)__obj).findObjectByType(type, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            else
            {
                __direct.destroy();
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }

    public Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "findAllObjectsWithType", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Query)
            {
                try
                {
                    return ((_QueryOperations)__obj).findAllObjectsWithType(type, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            else
            {
                __direct.destroy();
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }
}

}
