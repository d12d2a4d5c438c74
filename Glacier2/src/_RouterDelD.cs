/*
 * Runs the router's operations directly on a collocated servant, without marshaling. Each method
 * fills a Current with the operation name and mode, finds the servant through IceInternal.Direct,
 * calls it if it is a Router, and destroys the Direct on every path. A servant of another type
 * gives OperationNotExistException. A local failure from the servant is wrapped as NonRepeatable,
 * which the proxy helpers rethrow without retrying. destroySession is not run this way.
 */
namespace Glacier2
{
using System;

public sealed class _RouterDelD : Ice._ObjectDelD, _RouterDel
{
    public SessionPrx createSession(string userId, string password, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Normal mode: createSession is not marked idempotent, unlike addProxy, while
        // getClientProxy and getServerProxy are Nonmutating.
        __initCurrent(ref __current, "createSession", Ice.OperationMode.Normal, __context);
        // The loop body always leaves on its first pass, by return or by throw.
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Router)
            {
                try
                {
                    // User exceptions such as CannotCreateSessionException are not caught here and
                    // reach the caller unchanged; only Ice.LocalException is wrapped.
                    return ((_RouterOperations)__obj).createSession(userId, password, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    // Runs after the servant returns or throws, so the Direct is released on every
                    // path.
                    __direct.destroy();
                }
            }
            else
            {
                // Released before the exception is built, since no servant call follows.
                __direct.destroy();
                // The exception carries the identity, facet and operation from the Current, so the
                // caller can see what was missing.
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }

    public void destroySession(Ice.Context __context)
    {
        // destroySession is dispatched asynchronously on the servant side; this direct path throws
        // CollocationOptimizationException instead of calling it.
        throw new Ice.CollocationOptimizationException();
    }

    public void addProxy(Ice.ObjectPrx proxy, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "addProxy", Ice.OperationMode.Idempotent, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Router)
            {
                try
                {
                    ((Ice._RouterOperations)__obj).addProxy(proxy, __current);
                    return;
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

    public Ice.ObjectPrx getClientProxy(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Marked Nonmutating in the Current passed to the servant.
        __initCurrent(ref __current, "getClientProxy", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Router)
            {
                try
                {
                    return ((Ice._RouterOperations)__obj).getClientProxy(__current);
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

    public Ice.ObjectPrx getServerProxy(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getServerProxy", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Router)
            {
                try
                {
                    return ((Ice._RouterOperations)__obj).getServerProxy(__current);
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
