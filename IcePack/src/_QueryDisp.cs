/*
 * Abstract servant base for the Query lookup interface: a subclass supplies the three lookups that
 * take an Ice.Current, and this class turns an incoming request into a call to one of them.
 * __dispatch looks the request's operation name up in the sorted __all table and routes it to a
 * static ___ helper. That helper unmarshals arguments from the input stream, calls the servant,
 * and marshals either the result or a caught ObjectNotExistException to the output stream. Name
 * lookups use a linear scan when running on Mono and a binary search otherwise.
 */
#pragma warning disable 1591
namespace IcePack
{
    using System.Collections.Generic;

    using Ice;

    public abstract class _QueryDisp : Ice.ObjectImpl, Query, _QueryOperations, _QueryOperationsNC
    {
        protected _QueryDisp()
        {
        }

#region Slice operations

        public abstract Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Current __current);

        /// <summary>
        /// The overloads without Ice.Current forward to the abstract versions with
        /// Ice.ObjectImpl.defaultCurrent, so a local caller reaches the same implementation as a
        /// remote dispatch.
        /// </summary>
        public Ice.ObjectPrx findObjectById(Ice.Identity id)
        {
            return findObjectById(id, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract Ice.ObjectPrx findObjectByType(string type, Ice.Current __current);

        public Ice.ObjectPrx findObjectByType(string type)
        {
            return findObjectByType(type, Ice.ObjectImpl.defaultCurrent);
        }

        public abstract Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Current __current);

        public Ice.ObjectPrx[] findAllObjectsWithType(string type)
        {
            return findAllObjectsWithType(type, Ice.ObjectImpl.defaultCurrent);
        }

        /// <summary>
        /// On Mono the ids are scanned one by one, and a miss sets i to -1. Elsewhere BinarySearch
        /// with the invariant comparer is used, which finds s only if __ids stays sorted under that
        /// comparer. Either way the result is true only when s equals an entry, such as
        /// "::IcePack::Query".
        /// </summary>
        public override bool ice_isA(string s)
        {
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                int i;
                for(i = 0; i < __ids.Length; ++i)
                {
                    if(__ids[i] == s)
                    {
                        break;
                    }
                }
                if(i == __ids.Length)
                {
                    i = -1;
                }
                return i >= 0;
            }
            else
            {
                return System.Array.BinarySearch(__ids, s, System.Collections.Comparer.DefaultInvariant) >= 0;
            }
        }
        
        /// <summary>
        /// Same test as the overload above; the Ice.Current is not consulted.
        /// </summary>
        public override bool ice_isA(string s, Ice.Current __current)
        {
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                int i;
                for(i = 0; i < __ids.Length; ++i)
                {
                    if(__ids[i] == s)
                    {
                        break;
                    }
                }
                if(i == __ids.Length)
                {
                    i = -1;
                }
                return i >= 0;
            }
            else
            {
                return System.Array.BinarySearch(__ids, s, System.Collections.Comparer.DefaultInvariant) >= 0;
            }
        }

        /// <summary>
        /// Returns the shared __ids array itself, not a copy.
        /// </summary>
        public override string[] ice_ids()
        {
            return __ids;
        }

        public override string[] ice_ids(Ice.Current __current)
        {
            return __ids;
        }

        /// <summary>
        /// Index 1 holds "::IcePack::Query", so reordering __ids would change what ice_id and
        /// ice_staticId report.
        /// </summary>
        public override string ice_id()
        {
            return __ids[1];
        }

        public override string ice_id(Ice.Current __current)
        {
            return __ids[1];
        }

        /// <summary>
        /// Static and marked new, hiding the base class's static id for this type.
        /// </summary>
        public static new string ice_staticId()
        {
            return __ids[1];
        }
        
        /// <summary>
        /// The Identity is read before the try, so a read failure is not turned into a user
        /// exception. Only ObjectNotExistException is caught and written as a user exception; any
        /// other exception leaves this method.
        /// </summary>
        public static IceInternal.DispatchStatus ___findObjectById(Query __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            Ice.Identity id;
            id = new Ice.Identity();
            id.__read(__is);
            try
            {
                Ice.ObjectPrx __ret = __obj.findObjectById(id, __current);
                __os.writeProxy(__ret);
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(ObjectNotExistException ex)
            {
                __os.writeUserException(ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }

        /// <summary>
        /// Same shape as ___findObjectById, except that the argument is a single string read from
        /// the stream.
        /// </summary>
        public static IceInternal.DispatchStatus ___findObjectByType(Query __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            string type = __is.readString();
            try
            {
                Ice.ObjectPrx __ret = __obj.findObjectByType(type, __current);
                __os.writeProxy(__ret);
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(ObjectNotExistException ex)
            {
                __os.writeUserException(ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }

        public static IceInternal.DispatchStatus ___findAllObjectsWithType(Query __obj, IceInternal.Incoming __inS, Ice.Current __current)
        {
            IceInternal.BasicStream __is = __inS.istr();
            IceInternal.BasicStream __os = __inS.ostr();
            string type = __is.readString();
            try
            {
                Ice.ObjectPrx[] __ret = __obj.findAllObjectsWithType(type, __current);
                // A null result is written as size 0, the same bytes as an empty array, so the
                // caller cannot tell the two apart. Otherwise the size comes first and then each
                // proxy: two proxies give size 2 followed by two proxy entries.
                if(__ret == null)
                {
                    __os.writeSize(0);
                }
                else
                {
                    __os.writeSize(__ret.Length);
                    for(int __i = 0; __i < __ret.Length; ++__i)
                    {
                        __os.writeProxy(__ret[__i]);
                    }
                }
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(ObjectNotExistException ex)
            {
                __os.writeUserException(ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        /// <summary>
        /// Must stay in the order BinarySearch expects for ice_isA, and index 1 must remain this
        /// interface's own id.
        /// </summary>
        public static new string[] __ids =
        {
            "::Ice::Object",
            "::IcePack::Query"
        };

        /// <summary>
        /// Finds the operation's index in __all and switches on it. The case numbers equal
        /// positions in __all, so inserting a name there means renumbering the cases. For example,
        /// "findObjectById" sits at position 1 and reaches ___findObjectById, while an unknown name
        /// gives a negative pos and DispatchOperationNotExist.
        /// </summary>
        public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming __inS, Ice.Current __current)
        {
            int pos;
            if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
            {
                for(pos = 0; pos < __all.Length; ++pos)
                {
                    if(__all[pos] == __current.operation)
                    {
                        break;
                    }
                }
                if(pos == __all.Length)
                {
                    pos = -1;
                }
            }
            else
            {
                // BinarySearch returns a negative value on a miss, which the check below treats
                // like the -1 from the Mono scan.
                pos = System.Array.BinarySearch(__all, __current.operation, System.Collections.Comparer.DefaultInvariant);
            }

            if(pos < 0)
            {
                return IceInternal.DispatchStatus.DispatchOperationNotExist;
            }

            switch(pos)
            {
                case 0:
                {
                    return ___findAllObjectsWithType(this, __inS, __current);
                }
                case 1:
                {
                    return ___findObjectById(this, __inS, __current);
                }
                case 2:
                {
                    return ___findObjectByType(this, __inS, __current);
                }
                case 3:
                {
                    return ___ice_id(this, __inS, __current);
                }
                case 4:
                {
                    return ___ice_ids(this, __inS, __current);
                }
                case 5:
                {
                    return ___ice_isA(this, __inS, __current);
                }
                case 6:
                {
                    return ___ice_ping(this, __inS, __current);
                }
            }

            // Reached only if pos were 7 or more, which cannot happen while __all has seven
            // entries.
            System.Diagnostics.Debug.Assert(false);
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        /// <summary>
        /// Kept sorted under the invariant comparer so that BinarySearch works, and its order
        /// defines the case numbers in __dispatch.
        /// </summary>
        private static string[] __all =
        {
            "findAllObjectsWithType",
            "findObjectById",
            "findObjectByType",
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping"
        };
#endregion
    }
}
