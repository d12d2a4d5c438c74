/*
 * Client-side proxy for the permissions verifier. checkPermissions passes the call to the delegate
 * from __getDelegate, and __createDelegateM and __createDelegateD supply either a marshaling
 * delegate or a direct in-process one. The cast helpers wrap any object proxy in this type:
 * checkedCast first asks the target through ice_isA, while uncheckedCast takes the caller's word.
 * __write and __read move the proxy through a BasicStream, and a null proxy comes back as null.
 */
namespace Glacier2
{
    public sealed class PermissionsVerifierPrxHelper : Ice.ObjectPrxHelperBase, PermissionsVerifierPrx
    {
        public bool checkPermissions(string userId, string password, out string reason)
        {
            // Uses the proxy's default context; the overload below takes an explicit one.
            return checkPermissions(userId, password, out reason, __defaultContext());
        }

        public bool checkPermissions(string userId, string password, out string reason, Ice.Context __context)
        {
            // cnt counts attempts and is handed to __handleException, which returns the new count;
            // if it returns instead of throwing, the loop sends the call again.
            int cnt = 0;
            while(true)
            {
                try
                {
                    // The call has an out parameter and a result, so it cannot go over a oneway
                    // proxy.
                    __checkTwowayOnly("checkPermissions");
                    Ice._ObjectDel __delBase = __getDelegate();
                    _PermissionsVerifierDel __del = (_PermissionsVerifierDel)__delBase;
                    return __del.checkPermissions(userId, password, out reason, __context);
                }
                catch(IceInternal.NonRepeatable __ex)
                {
                    // A NonRepeatable is unwrapped, and its inner exception gets the same retry
                    // handling as any local exception.
                    cnt = __handleException(__ex.get(), cnt);
                }
                catch(Ice.LocalException __ex)
                {
                    cnt = __handleException(__ex, cnt);
                }
            }
        }

        public static PermissionsVerifierPrx checkedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            // A proxy that already has this type is returned as is, with no remote call.
            if(b is PermissionsVerifierPrx)
            {
                return (PermissionsVerifierPrx)b;
            }
            // ice_isA is a round trip to the target; a false answer yields null, not an exception.
            if(b.ice_isA("::Glacier2::PermissionsVerifier"))
            {
                PermissionsVerifierPrxHelper h = new PermissionsVerifierPrxHelper();
                h.__copyFrom(b);
                return h;
            }
            return null;
        }

        public static PermissionsVerifierPrx checkedCast(Ice.ObjectPrx b, Ice.Context ctx)
        {
            if(b == null)
            {
                return null;
            }
            if(b is PermissionsVerifierPrx)
            {
                return (PermissionsVerifierPrx)b;
            }
            // Same check as above, but the explicit context travels with the ice_isA request.
            if(b.ice_isA("::Glacier2::PermissionsVerifier", ctx))
            {
                PermissionsVerifierPrxHelper h = new PermissionsVerifierPrxHelper();
                h.__copyFrom(b);
                return h;
            }
            return null;
        }

        public static PermissionsVerifierPrx checkedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            // The facet forms skip the type shortcut and always query the facet remotely;
            // FacetNotExistException from a missing facet becomes a null result.
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            try
            {
                if(bb.ice_isA("::Glacier2::PermissionsVerifier"))
                {
                    PermissionsVerifierPrxHelper h = new PermissionsVerifierPrxHelper();
                    h.__copyFrom(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException) {}
            return null;
        }

        public static PermissionsVerifierPrx checkedCast(Ice.ObjectPrx b, string f, Ice.Context ctx)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            try
            {
                if(bb.ice_isA("::Glacier2::PermissionsVerifier", ctx))
                {
                    PermissionsVerifierPrxHelper h = new PermissionsVerifierPrxHelper();
                    h.__copyFrom(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException) {}
            return null;
        }

        /// <summary>
        /// No remote check is made, so a wrong target only shows up when an operation is invoked on
        /// the result.
        /// </summary>
        public static PermissionsVerifierPrx uncheckedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            PermissionsVerifierPrxHelper h = new PermissionsVerifierPrxHelper();
            h.__copyFrom(b);
            return h;
        }

        public static PermissionsVerifierPrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            // The returned proxy addresses facet f, not b's own facet.
            Ice.ObjectPrx bb = b.ice_newFacet(f);
            PermissionsVerifierPrxHelper h = new PermissionsVerifierPrxHelper();
            h.__copyFrom(bb);
            return h;
        }

        public static void __write(IceInternal.BasicStream os__, PermissionsVerifierPrx v__)
        {
            os__.writeProxy(v__);
        }

        public static PermissionsVerifierPrx __read(IceInternal.BasicStream is__)
        {
            // readProxy yields null for a null proxy in the stream, and that null is returned
            // unchanged.
            Ice.ObjectPrx proxy = is__.readProxy();
            if(proxy != null)
            {
                PermissionsVerifierPrxHelper result = new PermissionsVerifierPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }

        protected override Ice._ObjectDelM __createDelegateM()
        {
            // Marshaling delegate, which writes the request to a stream and reads the reply.
            return new _PermissionsVerifierDelM();
        }

        protected override Ice._ObjectDelD __createDelegateD()
        {
            // Direct delegate, which calls a servant in the same process.
            return new _PermissionsVerifierDelD();
        }

        public PermissionsVerifierPrxHelper()
        {
        }
    }
}
