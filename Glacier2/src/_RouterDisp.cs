/*
 * Server-side base for a Glacier2 router servant, whose subclasses implement the abstract
 * operations. __dispatch finds the incoming operation name in the sorted __all table and calls the
 * matching handler. That handler unmarshals the arguments, calls the servant and marshals the
 * result or a declared user exception. The Ice base router operations reuse the handlers of
 * Ice._RouterDisp, and destroySession completes asynchronously through a callback.
 */
namespace Glacier2
{

using System;
using System.Diagnostics;

public abstract class _RouterDisp : Ice.ObjectImpl, Router
{
    #region Slice operations

    public abstract SessionPrx createSession(string userId, string password, Ice.Current __current);

    /// <summary>
    /// These overloads without a Current pass Ice's default Current to the abstract methods.
    /// </summary>
    public SessionPrx createSession(string userId, string password)
    {
        return createSession(userId, password, Ice.ObjectImpl.defaultCurrent);
    }

    /// <summary>
    /// The servant has to call __cb.ice_response or __cb.ice_exception for a reply to be sent,
    /// since the dispatcher returns DispatchAsync without one.
    /// </summary>
    public abstract void destroySession_async(AMD_Router_destroySession __cb, Ice.Current __current);

    public void destroySession_async(AMD_Router_destroySession __cb)
    {
        destroySession_async(__cb, Ice.ObjectImpl.defaultCurrent);
    }

    public abstract void addProxy(Ice.ObjectPrx proxy, Ice.Current __current);

    public void addProxy(Ice.ObjectPrx proxy)
    {
        addProxy(proxy, Ice.ObjectImpl.defaultCurrent);
    }

    public abstract Ice.ObjectPrx getClientProxy(Ice.Current __current);

    public Ice.ObjectPrx getClientProxy()
    {
        return getClientProxy(Ice.ObjectImpl.defaultCurrent);
    }

    public abstract Ice.ObjectPrx getServerProxy(Ice.Current __current);

    public Ice.ObjectPrx getServerProxy()
    {
        return getServerProxy(Ice.ObjectImpl.defaultCurrent);
    }

    #endregion

    #region Slice type-related members

    /// <summary>
    /// Must stay sorted under the invariant comparer, because ice_isA binary-searches it; the first
    /// entry is the most-derived type id returned by ice_id.
    /// </summary>
    public static new string[] __ids =
    {
        "::Glacier2::Router",
        "::Ice::Object",
        "::Ice::Router"
    };

    public override bool ice_isA(string s)
    {
        // The Mono branch scans linearly but gives the same answer as the binary search for every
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

    public static IceInternal.DispatchStatus ___createSession(Router __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string userId;
        // Arguments are read in parameter order, userId then password; swapping the reads would
        // swap the values.
        userId = __is.readString();
        string password;
        password = __is.readString();
        try
        {
            SessionPrx __ret = __obj.createSession(userId, password, __current);
            SessionPrxHelper.__write(__os, __ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(CannotCreateSessionException ex)
        {
            // The two declared user exceptions are marshaled into the reply with
            // DispatchUserException; any other exception escapes this handler to the caller of
            // __dispatch.
            __os.writeUserException(ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(PermissionDeniedException ex)
        {
            __os.writeUserException(ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    public static IceInternal.DispatchStatus ___destroySession(Router __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
		// The callback wraps the Incoming, so the reply is sent whenever the servant completes it,
		// possibly after this method returns.
		AMD_Router_destroySession __cb = new _AMD_Router_destroySession(__inS);
		try
		{
			__obj.destroySession_async(__cb, __current);
		}
		catch(Exception ex)
		{
			// A synchronous throw from the servant goes through the same callback, where
			// SessionNotExistException becomes a user exception and anything else a failure.
			__cb.ice_exception(ex);
		}
        // DispatchAsync is returned in every case, telling the caller that the reply comes from
        // the callback.
        return IceInternal.DispatchStatus.DispatchAsync;
	}

    /// <summary>
    /// Sorted so BinarySearch works; each name's index is its case number in __dispatch, e.g.
    /// "destroySession" is 2 and "ice_ping" is 8.
    /// </summary>
    private static string[] __all =
    {
        "addProxy",
        "createSession",
        "destroySession",
        "getClientProxy",
        "getServerProxy",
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
            // A missing name gives a negative result from BinarySearch and -1 from the Mono scan;
            // both hit the check below.
            pos = global::System.Array.BinarySearch(__all, current.operation, global::System.Collections.Comparer.DefaultInvariant);
        }
        if(pos < 0)
        {
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        switch(pos)
        {
            case 0:
            {
                // Ice's own router dispatcher unmarshals and answers addProxy, as it does for the
                // two proxy getters below.
                return Ice._RouterDisp.___addProxy(this, inS, current);
            }
            case 1:
            {
                return ___createSession(this, inS, current);
            }
            case 2:
            {
                return ___destroySession(this, inS, current);
            }
            case 3:
            {
                return Ice._RouterDisp.___getClientProxy(this, inS, current);
            }
            case 4:
            {
                return Ice._RouterDisp.___getServerProxy(this, inS, current);
            }
            case 5:
            {
                return ___ice_id(this, inS, current);
            }
            case 6:
            {
                return ___ice_ids(this, inS, current);
            }
            case 7:
            {
                return ___ice_isA(this, inS, current);
            }
            case 8:
            {
                return ___ice_ping(this, inS, current);
            }
        }

        // Unreachable while the nine cases cover the nine indices of __all.
        Debug.Assert(false);
        return IceInternal.DispatchStatus.DispatchOperationNotExist;
    }

    #endregion
}

}
