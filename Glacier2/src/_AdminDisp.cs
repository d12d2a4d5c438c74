/*
 * Server-side base for an Admin servant: a subclass supplies shutdown. __dispatch maps an incoming
 * operation name to its handler by the name's index in the sorted __all table, and __ids answers
 * the type queries.
 */
namespace Glacier2
{

using System;
using System.Diagnostics;

public abstract class _AdminDisp : Ice.ObjectImpl, Admin
{
    #region Slice operations

    public abstract void shutdown(Ice.Current __current);

    /// <summary>
    /// Overload for local calls, passing Ice's default Current.
    /// </summary>
    public void shutdown()
    {
        shutdown(Ice.ObjectImpl.defaultCurrent);
    }

    #endregion

    #region Slice type-related members

    /// <summary>
    /// Kept sorted ("::Glacier2::Admin" before "::Ice::Object") because ice_isA binary-searches it;
    /// the first entry is what ice_id returns.
    /// </summary>
    public static new string[] __ids =
    {
        "::Glacier2::Admin",
        "::Ice::Object"
    };

    public override bool ice_isA(string s)
    {
        // On Mono a linear scan replaces the binary search; it gives the same yes or no for any
        // name.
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
    /// shutdown takes no arguments and returns nothing, so nothing is read from or written to the
    /// streams.
    /// </summary>
    public static IceInternal.DispatchStatus ___shutdown(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        __obj.shutdown(__current);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Must stay sorted, and each index must match its case in __dispatch: adding a name shifts
    /// every later index.
    /// </summary>
    private static string[] __all =
    {
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "shutdown"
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
            // BinarySearch returns a negative value for a name not in the table, which the next
            // check turns into DispatchOperationNotExist.
            pos = global::System.Array.BinarySearch(__all, current.operation, global::System.Collections.Comparer.DefaultInvariant);
        }
        if(pos < 0)
        {
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        // Example: "shutdown" is found at index 4 and goes to ___shutdown; "ice_ping" at 3 goes to
        // the inherited ping handler.
        switch(pos)
        {
            case 0:
            {
                return ___ice_id(this, inS, current);
            }
            case 1:
            {
                return ___ice_ids(this, inS, current);
            }
            case 2:
            {
                return ___ice_isA(this, inS, current);
            }
            case 3:
            {
                return ___ice_ping(this, inS, current);
            }
            case 4:
            {
                return ___shutdown(this, inS, current);
            }
        }

        // Reached only if a found index had no case, which five cases for five names rule out.
        Debug.Assert(false);
        return IceInternal.DispatchStatus.DispatchOperationNotExist;
    }

    #endregion
}

}
