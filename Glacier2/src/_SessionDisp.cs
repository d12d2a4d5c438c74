/*
 * Server-side base for a Session servant: a subclass implements destroy, and __ids answers type
 * queries. __dispatch routes an operation name through the sorted __all table to its handler.
 */
namespace Glacier2
{

using System;
using System.Diagnostics;

public abstract class _SessionDisp : Ice.ObjectImpl, Session
{
    #region Slice operations

    public abstract void destroy(Ice.Current __current);

    /// <summary>
    /// For local calls, passes Ice's default Current to the abstract destroy.
    /// </summary>
    public void destroy()
    {
        destroy(Ice.ObjectImpl.defaultCurrent);
    }

    #endregion

    #region Slice type-related members

    /// <summary>
    /// Sorted ("::Glacier2::Session" before "::Ice::Object") for the binary search in ice_isA;
    /// index 0 is the id ice_id and ice_staticId return.
    /// </summary>
    public static new string[] __ids =
    {
        "::Glacier2::Session",
        "::Ice::Object"
    };

    public override bool ice_isA(string s)
    {
        // Mono takes a linear scan instead; it reaches the same answer for every string.
        if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
        {
            int i = 0;
            for(; i < __ids.Length; i++)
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
        return global::System.Array.BinarySearch(__ids, s, global::System.Collections.Comparer.DefaultInvariant) >= 0;
    }

    public override bool ice_isA(string s, Ice.Current __current)
    {
        return ice_isA(s);
    }

    public override string[] ice_ids()
    {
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

    public static new string ice_staticId()
    {
        return __ids[0];
    }

    #endregion

    #region Operation dispatch

    /// <summary>
    /// destroy has no arguments or result, so the streams are untouched; an exception from the
    /// servant leaves this method.
    /// </summary>
    public static IceInternal.DispatchStatus ___destroy(Session __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        __obj.destroy(__current);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// The order fixes the case numbers in __dispatch and must stay sorted for BinarySearch:
    /// "destroy" sorts first, so it is case 0.
    /// </summary>
    private static string[] __all =
    {
        "destroy",
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping"
    };

    public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming inS, Ice.Current current)
    {
        int pos;
        if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
        {
            int i = 0;
            for(; i < __all.Length; i++)
            {
                if(__all[i] == current.operation)
                {
                    break;
                }
            }
            if(i == __all.Length)
            {
                i = -1;
            }
            pos = i;
        }
        else
        {
            // A negative result means the name is not in __all, e.g. "create", and yields
            // DispatchOperationNotExist.
            pos = global::System.Array.BinarySearch(__all, current.operation, global::System.Collections.Comparer.DefaultInvariant);
        }
        if(pos < 0)
        {
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        // Cases 1 to 4 go to the inherited handlers for the standard ice_ operations.
        switch(pos)
        {
            case 0:
            {
                return ___destroy(this, inS, current);
            }
            case 1:
            {
                return ___ice_id(this, inS, current);
            }
            case 2:
            {
                return ___ice_ids(this, inS, current);
            }
            case 3:
            {
                return ___ice_isA(this, inS, current);
            }
            case 4:
            {
                return ___ice_ping(this, inS, current);
            }
        }

        // Unreachable while the five cases match the five names.
        Debug.Assert(false);
        return IceInternal.DispatchStatus.DispatchOperationNotExist;
    }

    #endregion
}

}
