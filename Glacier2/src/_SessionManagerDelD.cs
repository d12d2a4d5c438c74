/*
 * Calls create directly on a collocated SessionManager servant and returns its session proxy,
 * releasing the IceInternal.Direct on every path. A servant of another type is reported as
 * OperationNotExistException.
 */
namespace Glacier2
{

using System;

public sealed class _SessionManagerDelD : Ice._ObjectDelD, _SessionManagerDel
{
    public SessionPrx create(string userId, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "create", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is SessionManager)
            {
                try
                {
                    // User exceptions such as CannotCreateSessionException pass through untouched;
                    // only local failures are wrapped.
                    return ((_SessionManagerOperations)__obj).create(userId, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    // NonRepeatable makes SessionManagerPrxHelper.create rethrow the failure
                    // without retrying.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            else
            {
                // Released before throwing, as no servant call follows.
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
