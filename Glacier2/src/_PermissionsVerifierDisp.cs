/*
 * Server-side base class for permissions verifiers. Subclasses implement the abstract
 * checkPermissions, and __dispatch routes each incoming request by operation name. Type queries
 * are answered from __ids and operation names are found in __all, by linear search on Mono and by
 * binary search with the invariant comparer elsewhere. ___checkPermissions unmarshals userId and
 * password, calls the servant, and writes reason followed by the boolean result.
 */
namespace Glacier2
{

    using System;

    public abstract class _PermissionsVerifierDisp : Ice.ObjectImpl, PermissionsVerifier
    {
        /// <summary>
        /// Must stay sorted under the invariant comparer, because ice_isA does a binary search over
        /// it.
        /// </summary>
        public static new string[] __ids =
        {
            "::Glacier2::PermissionsVerifier",
            "::Ice::Object"
        };

        protected _PermissionsVerifierDisp()
        {
        }

        public static new string ice_staticId()
        {
            // __ids[0] is this interface's own id, which sorts ahead of "::Ice::Object".
            return __ids[0];
        }

        public abstract bool checkPermissions(string userId, string password, out string reason, Ice.Current __current);

        public bool checkPermissions(string userId, string password, out string reason)
        {
            // Local calls without a request go through the abstract overload with a default
            // Current.
            return checkPermissions(userId, password, out reason, Ice.ObjectImpl.defaultCurrent);
        }

        public override bool ice_isA(string s)
        {
            int index;
            // On Mono a linear IndexOf is used; elsewhere BinarySearch is used, which depends on
            // __ids staying sorted.
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                index = System.Array.IndexOf(__ids, s);
            }
            else
            {
                index = System.Array.BinarySearch(__ids, s, System.Collections.Comparer.DefaultInvariant);
            }
            // Both searches return a negative value when s is absent, so index >= 0 means the type
            // is supported.
            return index >= 0;
        }

        public override bool ice_isA(string s, Ice.Current __current)
        {
            int index;
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                index = System.Array.IndexOf(__ids, s);
            }
            else
            {
                index = System.Array.BinarySearch(__ids, s, System.Collections.Comparer.DefaultInvariant);
            }
            return index >= 0;
        }

        public override string[] ice_ids()
        {
            // Returns the shared static array itself, not a copy.
            return __ids;
        }

        public override string[] ice_ids(Ice.Current __current)
        {
            return __ids;
        }

        public override string ice_id()
        {
            return __ids[0];
        }

        public override string ice_id(Ice.Current __current)
        {
            return __ids[0];
        }

        public static IceInternal.DispatchStatus ___checkPermissions(PermissionsVerifier __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            string userId;
            string password;
            // userId is read before password, matching the proxy's write order.
            userId = __is.readString();
            password = __is.readString();
            string reason;
            bool __ret = __obj.checkPermissions(userId, password, out reason, __current);
            // reason goes before the return value, the order the client delegate reads them.
            __os.writeString(reason);
            __os.writeBool(__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }

        /// <summary>
        /// Kept sorted under the invariant comparer, and the index found selects the case in
        /// __dispatch; adding a name means keeping this order and renumbering the cases.
        /// </summary>
        private static string[] __all =
        {
            "checkPermissions",
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping"
        };

        public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming __inS, Ice.Current __current)
        {
            int pos;
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                pos = System.Array.IndexOf(__all, __current.operation);
            }
            else
            {
                pos = System.Array.BinarySearch(__all, __current.operation, System.Collections.Comparer.DefaultInvariant);
            }
            // An unknown name gives DispatchOperationNotExist before the switch.
            if(pos < 0)
            {
                return IceInternal.DispatchStatus.DispatchOperationNotExist;
            }

            // Example: "ice_isA" sits at index 3 of __all, so pos is 3 and ___ice_isA handles the
            // request.
            switch(pos)
            {
                case 0:
                {
                    return ___checkPermissions(this, __inS, __current);
                }
                case 1:
                {
                    return ___ice_id(this, __inS, __current);
                }
                case 2:
                {
                    return ___ice_ids(this, __inS, __current);
                }
                case 3:
                {
                    return ___ice_isA(this, __inS, __current);
                }
                case 4:
                {
                    return ___ice_ping(this, __inS, __current);
                }
            }

            // Not reached while each of the five entries in __all has its own case.
            System.Diagnostics.Debug.Assert(false);
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }
    }
}
