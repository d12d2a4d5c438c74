/*
 * Calls destroy directly on a collocated Session servant and releases the IceInternal.Direct on
 * every path. A servant of another type is reported as OperationNotExistException.
 */
namespace Glacier2
{
using System;

public sealed class _SessionDelD : Ice._ObjectDelD, _SessionDel
{
    public void destroy(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Normal mode, so destroy is not treated as idempotent.
        __initCurrent(ref __current, "destroy", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Session)
            {
                try
                {
                    ((_SessionOperations)__obj).destroy(__current);
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    // Wrapped as NonRepeatable, which SessionPrxHelper.destroy rethrows instead of
                    // retrying.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            else
            {
                // The Direct is released before the exception leaves, matching the finally on the
                // other branch.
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
