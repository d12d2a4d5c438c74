/*
 * Marshaling delegates for the router and admin proxies. Each method takes an Outgoing from
 * getOutgoing with the operation's mode, writes the arguments, invokes, and on success reads the
 * result; the finally always returns the Outgoing through reclaimOutgoing. When invoke reports a
 * user exception, only the exceptions that operation declares are rethrown, and any other becomes
 * UnknownUserException. Local failures while reading a reply are wrapped in NonRepeatable for the
 * proxy's retry loop.
 */
namespace Glacier2
{
    public sealed class _RouterDelM : Ice._ObjectDelM, _RouterDel
    {
        public SessionPrx createSession(string userId, string password, Ice.Context __context)
        {
            // Sent in Normal mode; the proxy helper rethrows NonRepeatable failures of this call
            // instead of retrying.
            IceInternal.Outgoing __og = getOutgoing("createSession", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(userId);
                    __os.writeString(password);
                }
                catch(Ice.LocalException __ex)
                {
                    // abort receives any local failure raised while writing the arguments.
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    try
                    {
                        // throwException raises the user exception carried in the reply.
                        __is.throwException();
                    }
                    catch(CannotCreateSessionException)
                    {
                        // CannotCreateSessionException and PermissionDeniedException are the
                        // declared exceptions and reach the caller unchanged.
                        throw;
                    }
                    catch(PermissionDeniedException)
                    {
                        throw;
                    }
                    catch(Ice.UserException)
                    {
                    }
                    // Any other user exception lands here after the empty catch and is reported as
                    // UnknownUserException.
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // SessionPrxHelper.__read returns null when the reply holds a null proxy.
                    SessionPrx __ret = SessionPrxHelper.__read(__is);
                    return __ret;
                }
                catch(Ice.LocalException __ex)
                {
                    // Reached only after the request was sent, so the failure is marked
                    // NonRepeatable.
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public void destroySession(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("destroySession", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                // With no arguments to write, the request goes straight to invoke.
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch(SessionNotExistException)
                    {
                        // SessionNotExistException is the only user exception passed through
                        // unchanged.
                        throw;
                    }
                    catch(Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public void addProxy(Ice.ObjectPrx proxy, Ice.Context __context)
        {
            // Idempotent mode, which matches the proxy's willingness to retry addProxy after a
            // NonRepeatable.
            IceInternal.Outgoing __og = getOutgoing("addProxy", Ice.OperationMode.Idempotent, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeProxy(proxy);
                }
                catch(Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                if(!__og.invoke())
                {
                    // addProxy declares no user exceptions, so any that arrives becomes
                    // UnknownUserException.
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public Ice.ObjectPrx getClientProxy(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getClientProxy", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The reply's proxy is returned as read, including null.
                    Ice.ObjectPrx __ret = __is.readProxy();
                    return __ret;
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public Ice.ObjectPrx getServerProxy(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getServerProxy", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // Same reply handling as getClientProxy.
                    Ice.ObjectPrx __ret = __is.readProxy();
                    return __ret;
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }
    }
    public sealed class _AdminDelM : Ice._ObjectDelM, _AdminDel
    {
        public void shutdown(Ice.Context __context)
        {
            // shutdown has no arguments and no result, so only the outcome of invoke is checked.
            IceInternal.Outgoing __og = getOutgoing("shutdown", Ice.OperationMode.Idempotent, __context, __compress);
            try
            {
                if(!__og.invoke())
                {
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }
    }
}
