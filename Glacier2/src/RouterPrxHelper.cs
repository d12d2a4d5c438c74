/*
 * Client-side proxies for the router and admin interfaces. Each operation forwards to the delegate
 * from __getDelegate inside a retry loop, and __createDelegateM and __createDelegateD choose
 * between the marshaling and direct implementations. The loops differ on NonRepeatable failures,
 * which the delegates raise once a request has been sent or a servant entered. createSession and
 * destroySession rethrow those failures, while addProxy, getClientProxy, getServerProxy and
 * shutdown pass them to __handleException like other local exceptions. Both types share one cast
 * and stream pattern: checkedCast confirms the type through ice_isA, uncheckedCast does not, and
 * null proxies map to null.
 */
namespace Glacier2
{
    public sealed class RouterPrxHelper : Ice.ObjectPrxHelperBase, RouterPrx
    {
        public SessionPrx createSession(string userId, string password)
        {
            // Uses the proxy's default context; the overload below takes an explicit one.
            return createSession(userId, password, __defaultContext());
        }

        public SessionPrx createSession(string userId, string password, Ice.Context __context)
        {
            // cnt carries the attempt count between calls to __handleException, which returns the
            // updated count when the call may be tried again.
            int cnt = 0;
            while(true)
            {
                try
                {
                    // createSession returns a proxy and can raise user exceptions, so it needs a
                    // twoway proxy.
                    __checkTwowayOnly("createSession");
                    Ice._ObjectDel __delBase = __getDelegate();
                    _RouterDel __del = (_RouterDel)__delBase;
                    return __del.createSession(userId, password, __context);
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    // A NonRepeatable here goes to __rethrowException with its inner exception, so
                    // this loop does not resend a session request whose outcome is unknown.
                    __rethrowException(__ex.get());
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public void destroySession()
        {
            // Default-context form of the call below.
            destroySession(__defaultContext());
        }

        public void destroySession(Ice.Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    // Requires a twoway proxy, because the caller must be able to receive
                    // SessionNotExistException.
                    __checkTwowayOnly("destroySession");
                    Ice._ObjectDel __delBase = __getDelegate();
                    _RouterDel __del = (_RouterDel)__delBase;
                    __del.destroySession(__context);
                    // Leaves the loop after one successful call; without the break, the void call
                    // would be sent again and again.
                    break;
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    // As in createSession, a NonRepeatable failure is rethrown rather than
                    // retried.
                    __rethrowException(__ex.get());
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public void addProxy(Ice.ObjectPrx proxy)
        {
            addProxy(proxy, __defaultContext());
        }

        public void addProxy(Ice.ObjectPrx proxy, Ice.Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    // Unlike the other router calls, addProxy makes no __checkTwowayOnly check.
                    Ice._ObjectDel __delBase = __getDelegate();
                    _RouterDel __del = (_RouterDel)__delBase;
                    __del.addProxy(proxy, __context);
                    break;
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    // A NonRepeatable goes through __handleException, so addProxy can be resent;
                    // its marshaling delegate sends it in Idempotent mode.
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public Ice.ObjectPrx getClientProxy()
        {
            return getClientProxy(__defaultContext());
        }

        /// <summary>
        /// The marshaling delegate sends this as Nonmutating, and any failure, including a
        /// NonRepeatable, may lead to a retry.
        /// </summary>
        public Ice.ObjectPrx getClientProxy(Ice.Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    __checkTwowayOnly("getClientProxy");
                    Ice._ObjectDel __delBase = __getDelegate();
                    _RouterDel __del = (_RouterDel)__delBase;
                    // Returns the proxy from the reply, which may be null.
                    return __del.getClientProxy(__context);
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public Ice.ObjectPrx getServerProxy()
        {
            return getServerProxy(__defaultContext());
        }

        /// <summary>
        /// Same retry pattern as getClientProxy; only the operation name differs.
        /// </summary>
        public Ice.ObjectPrx getServerProxy(Ice.Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    __checkTwowayOnly("getServerProxy");
                    Ice._ObjectDel __delBase = __getDelegate();
                    _RouterDel __del = (_RouterDel)__delBase;
                    // Returns the proxy from the reply, which may be null.
                    return __del.getServerProxy(__context);
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public static RouterPrx checkedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            // A proxy that already implements RouterPrx is returned without a remote call.
            if(b is RouterPrx)
            {
                return (RouterPrx)b;
            }
            // Remote type query; null if the target is not a router.
            if(b.ice_isA("::Glacier2::Router"))
            {
                RouterPrxHelper h = new RouterPrxHelper();
                h.__copyFrom(b);
                return h;
            }
            return null;
        }

        public static RouterPrx checkedCast(Ice.ObjectPrx b, Ice.Context ctx)
        {
            if(b == null)
            {
                return null;
            }
            if(b is RouterPrx)
            {
                return (RouterPrx)b;
            }
            if(b.ice_isA("::Glacier2::Router", ctx))
            {
                RouterPrxHelper h = new RouterPrxHelper();
                h.__copyFrom(b);
                return h;
            }
            return null;
        }

        public static RouterPrx checkedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            // The facet form always queries the facet remotely; a missing facet gives null instead
            // of FacetNotExistException.
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            try
            {
                if(bb.ice_isA("::Glacier2::Router"))
                {
                    RouterPrxHelper h = new RouterPrxHelper();
                    h.__copyFrom(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException) {}
            return null;
        }

        public static RouterPrx checkedCast(Ice.ObjectPrx b, string f, Ice.Context ctx)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            try
            {
                if(bb.ice_isA("::Glacier2::Router", ctx))
                {
                    RouterPrxHelper h = new RouterPrxHelper();
                    h.__copyFrom(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException) {}
            return null;
        }

        /// <summary>
        /// No remote check; a mismatch only appears when an operation is invoked.
        /// </summary>
        public static RouterPrx uncheckedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            RouterPrxHelper h = new RouterPrxHelper();
            h.__copyFrom(b);
            return h;
        }

        public static RouterPrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            // The result addresses facet f of b.
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            RouterPrxHelper h = new RouterPrxHelper();
            h.__copyFrom(bb);
            return h;
        }

        public static void __write(IceInternal.BasicStream os__, RouterPrx v__)
        {
            os__.writeProxy(v__);
        }

        public static RouterPrx __read(IceInternal.BasicStream is__)
        {
            // A null proxy in the stream comes back as null.
            Ice.ObjectPrx proxy = is__.readProxy();
            if(proxy != null)
            {
                RouterPrxHelper result = new RouterPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }

        protected override Ice._ObjectDelM __createDelegateM()
        {
            // Marshaling delegate for remote calls.
            return new _RouterDelM();
        }

        protected override Ice._ObjectDelD __createDelegateD()
        {
            // Direct delegate for an in-process servant.
            return new _RouterDelD();
        }

        public RouterPrxHelper()
        {
        }
    }
    /// <summary>
    /// Proxy for the admin interface, whose only operation is shutdown.
    /// </summary>
    public sealed class AdminPrxHelper : Ice.ObjectPrxHelperBase, AdminPrx
    {
        public void shutdown()
        {
            shutdown(__defaultContext());
        }

        public void shutdown(Ice.Context __context)
        {
            int cnt = 0;
            while(true)
            {
                try
                {
                    // shutdown makes no twoway check, and both kinds of failure go to
                    // __handleException, so the call can be retried.
                    Ice._ObjectDel __delBase = __getDelegate();
                    _AdminDel __del = (_AdminDel)__delBase;
                    __del.shutdown(__context);
                    // Leaves the loop after one successful call.
                    break;
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public static AdminPrx checkedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            // An existing AdminPrx is returned as is.
            if(b is AdminPrx)
            {
                return (AdminPrx)b;
            }
            // Remote type query; null if the target is not an admin object.
            if(b.ice_isA("::Glacier2::Admin"))
            {
                AdminPrxHelper h = new AdminPrxHelper();
                h.__copyFrom(b);
                return h;
            }
            return null;
        }

        public static AdminPrx checkedCast(Ice.ObjectPrx b, Ice.Context ctx)
        {
            if(b == null)
            {
                return null;
            }
            if(b is AdminPrx)
            {
                return (AdminPrx)b;
            }
            if(b.ice_isA("::Glacier2::Admin", ctx))
            {
                AdminPrxHelper h = new AdminPrxHelper();
                h.__copyFrom(b);
                return h;
            }
            return null;
        }

        public static AdminPrx checkedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            // A missing facet yields null through the FacetNotExistException catch.
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            try
            {
                if(bb.ice_isA("::Glacier2::Admin"))
                {
                    AdminPrxHelper h = new AdminPrxHelper();
                    h.__copyFrom(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException) {}
            return null;
        }

        public static AdminPrx checkedCast(Ice.ObjectPrx b, string f, Ice.Context ctx)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            try
            {
                if(bb.ice_isA("::Glacier2::Admin", ctx))
                {
                    AdminPrxHelper h = new AdminPrxHelper();
                    h.__copyFrom(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException) {}
            return null;
        }

        public static AdminPrx uncheckedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            AdminPrxHelper h = new AdminPrxHelper();
            h.__copyFrom(b);
            return h;
        }

        /// <summary>
        /// The result addresses facet f of b, with no type check.
        /// </summary>
        public static AdminPrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            AdminPrxHelper h = new AdminPrxHelper();
            h.__copyFrom(bb);
            return h;
        }

        public static void __write(IceInternal.BasicStream os__, AdminPrx v__)
        {
            os__.writeProxy(v__);
        }

        public static AdminPrx __read(IceInternal.BasicStream is__)
        {
            // A null proxy in the stream comes back as null.
            Ice.ObjectPrx proxy = is__.readProxy();
            if(proxy != null)
            {
                AdminPrxHelper result = new AdminPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }

        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _AdminDelM();
        }

        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _AdminDelD();
        }

        public AdminPrxHelper()
        {
        }
    }
}
