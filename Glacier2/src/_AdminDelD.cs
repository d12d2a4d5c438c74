/*
 * Runs Admin.shutdown directly on a servant in the same process, without marshaling. A servant of
 * another type is reported as OperationNotExistException.
 */
namespace Glacier2
{
using System;

public sealed class _AdminDelD : Ice._ObjectDelD, _AdminDel
{
    public void shutdown(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Idempotent is recorded in the Current handed to the servant.
        __initCurrent(ref __current, "shutdown", Ice.OperationMode.Idempotent, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).shutdown(__current);
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    // A local failure from the servant is wrapped as NonRepeatable, the type the
                    // proxy helpers rethrow instead of retrying.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    // The Direct is destroyed on every exit from the servant call, normal or
                    // exceptional.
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
