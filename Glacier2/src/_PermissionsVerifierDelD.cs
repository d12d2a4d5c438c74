/*
 * Runs checkPermissions directly on a servant in the same process instead of marshaling it. It
 * builds an Ice.Current for the call, finds the servant through IceInternal.Direct, and invokes
 * it. When the object found does not implement PermissionsVerifier, it throws
 * OperationNotExistException instead.
 */
namespace Glacier2
{

    using System;

    public sealed class _PermissionsVerifierDelD : Ice._ObjectDelD, _PermissionsVerifierDel
    {
        public bool checkPermissions(string userId, string password, out string reason, Ice.Context __context)
        {
            Ice.Current __current = null;
            __initCurrent(ref __current, "checkPermissions", Ice.OperationMode.Nonmutating, __context);
            PermissionsVerifier __servant = null;
            // Every path through the body returns or throws, so the loop runs at most once.
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                __servant = __obj as PermissionsVerifier;
                if(__servant != null)
                {
                    try
                    {
                        return __servant.checkPermissions(userId, password, out reason, __current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        // The servant has already been entered, so the failure is wrapped as
                        // NonRepeatable for the proxy's loop to unwrap.
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        // Runs on both return and exception, so the Direct is always released.
                        __direct.destroy();
                    }
                }
                else
                {
                    // Released explicitly, because the finally above does not cover this branch.
                    __direct.destroy();
                    Ice.OperationNotExistException __opEx = new Ice.OperationNotExistException();
                    __opEx.id = __current.id;
                    __opEx.facet = __current.facet;
                    __opEx.operation = __current.operation;
                    throw __opEx;
                }
            }
        }
    }
}
