/*
 * Declares the Glacier2 remote interfaces in several layers. Client-side proxy interfaces each
 * come with and without an explicit Ice.Context. Servant interfaces combine an operations
 * interface that takes Ice.Current with an NC variant that does not. Delegate interfaces sit
 * alongside them, and one dispatch base class serves the session manager. _SessionManagerDisp
 * finds the requested operation name in a sorted table, unmarshals the argument, calls the
 * abstract create and marshals either the returned proxy or a CannotCreateSessionException. On the
 * servant side, the router's destroySession is declared as destroySession_async and completes
 * through a callback object.
 */
namespace Glacier2
{

public interface SessionPrx : Ice.ObjectPrx
{
    void destroy();

    void destroy(Ice.Context __context);
}

public interface SessionManagerPrx : Ice.ObjectPrx
{
    Glacier2.SessionPrx create(string userId);

    Glacier2.SessionPrx create(string userId, Ice.Context __context);
}

public interface PermissionsVerifierPrx : Ice.ObjectPrx
{
    /// <summary>
    /// The boolean is the verdict, and reason comes back as an out parameter alongside it.
    /// </summary>
    bool checkPermissions(string userId, string password, out string reason);

    bool checkPermissions(string userId, string password, out string reason, Ice.Context __context);
}

/// <summary>
/// Extends Ice.RouterPrx, so session creation and destruction are added on top of the standard
/// router proxy operations.
/// </summary>
public interface RouterPrx : Ice.RouterPrx
{
    Glacier2.SessionPrx createSession(string userId, string password);

    Glacier2.SessionPrx createSession(string userId, string password, Ice.Context __context);

    void destroySession();

    void destroySession(Ice.Context __context);
}

public interface AdminPrx : Ice.ObjectPrx
{
    void shutdown();

    void shutdown(Ice.Context __context);
}

/// <summary>
/// A servant must implement destroy both with and without an Ice.Current, since both operations
/// interfaces are inherited.
/// </summary>
public interface Session : Ice.Object, _SessionOperations, _SessionOperationsNC
{
}

public interface SessionManager : Ice.Object, _SessionManagerOperations, _SessionManagerOperationsNC
{
}

public interface PermissionsVerifier : Ice.Object, _PermissionsVerifierOperations, _PermissionsVerifierOperationsNC
{
}

public interface Router : Ice.Router, _RouterOperations, _RouterOperationsNC
{
}

public interface Admin : Ice.Object, _AdminOperations, _AdminOperationsNC
{
}

public interface _SessionOperations
{
    void destroy(Ice.Current __current);
}

public interface _SessionOperationsNC
{
    void destroy();
}

public interface _SessionDel : Ice._ObjectDel
{
    void destroy(Ice.Context __context);
}

public interface _SessionManagerOperations
{
    SessionPrx create(string userId, Ice.Current __current);
}

public interface _SessionManagerOperationsNC
{
    SessionPrx create(string userId);
}

public interface _SessionManagerDel : Ice._ObjectDel
{
    SessionPrx create(string userId, Ice.Context __context);
}

/// <summary>
/// A subclass only has to supply create(userId, Current); type queries, the NC overload and request
/// dispatch are handled here.
/// </summary>
public abstract class _SessionManagerDisp : Ice.ObjectImpl, SessionManager, _SessionManagerOperations, _SessionManagerOperationsNC
{
    protected _SessionManagerDisp()
    {
    }

    public abstract SessionPrx create(string userId, Ice.Current __current);

    public SessionPrx create(string userId)
    {
        // Forwards with Ice.ObjectImpl.defaultCurrent, so local calls without a Current reach the
        // same implementation as dispatched ones.
        return create(userId, Ice.ObjectImpl.defaultCurrent);
    }

    /// <summary>
    /// Type ids, sorted under the invariant comparer so find can binary-search them; the
    /// most-derived id must stay at index 0, since ice_id and ice_staticId return __ids[0].
    /// </summary>
    public static new string[] __ids =
    {
        "::Glacier2::SessionManager",
        "::Ice::Object"
    };

    /// <summary>
    /// On Mono this scans linearly and returns the index or -1. Elsewhere BinarySearch with the
    /// invariant comparer needs ids sorted and returns a negative value on a miss. Callers only
    /// test for negative versus non-negative, so both paths agree.
    /// </summary>
    private static int find(string[] ids, string s)
    {
        if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
        {
            int pos = 0;
            for(; pos < ids.Length; pos++)
            {
                if(ids[pos] == s)
                {
                    break;
                }
            }
            if(pos == ids.Length)
            {
                pos = -1;
            }
            return pos;
        }
        return global::System.Array.BinarySearch(ids, s, global::System.Collections.Comparer.DefaultInvariant);
    }

    public override bool ice_isA(string s)
    {
        // Example: "::Ice::Object" is found at index 1, which is >= 0, so the answer is true.
        return find(__ids, s) >= 0;
    }

    public override bool ice_isA(string s, Ice.Current __current)
    {
        return find(__ids, s) >= 0;
    }

    public override string[] ice_ids()
    {
        // Hands back the static array itself, not a copy.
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

    /// <summary>
    /// Kept alphabetical so find can binary-search it, and each index must match a case label in
    /// __dispatch. Adding an operation means keeping the order and renumbering the cases.
    /// </summary>
    private static string[] __all =
    {
        "create",
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping"
    };

    /// <summary>
    /// The userId string is read from the input stream before the call.
    /// CannotCreateSessionException is marshalled as a user exception with DispatchUserException,
    /// while any other exception leaves this method unhandled.
    /// </summary>
    public static IceInternal.DispatchStatus ___create(SessionManager __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string userId = __is.readString();
        try
        {
            SessionPrx __ret = ((_SessionManagerOperations)__obj).create(userId, __current);
            SessionPrxHelper.__write(__os, __ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(CannotCreateSessionException ex)
        {
            __os.writeUserException(ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming __inS, Ice.Current __current)
    {
        // Example: "ice_ping" sits at index 4 of __all and so selects case 4. An unknown name
        // gives a negative position and DispatchOperationNotExist.
        int pos = find(__all, __current.operation);
        if(pos < 0)
        {
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        switch(pos)
        {
        case 0:
        {
            return ___create(this, __inS, __current);
        }
        case 1:
        {
            return Ice.ObjectImpl.___ice_id(this, __inS, __current);
        }
        case 2:
        {
            return Ice.ObjectImpl.___ice_ids(this, __inS, __current);
        }
        case 3:
        {
            return Ice.ObjectImpl.___ice_isA(this, __inS, __current);
        }
        case 4:
        {
            return Ice.ObjectImpl.___ice_ping(this, __inS, __current);
        }
        }

        // Reached only if __all holds more names than there are cases. Debug builds assert, and
        // release builds fall back to DispatchOperationNotExist.
        global::System.Diagnostics.Debug.Assert(false);
        return IceInternal.DispatchStatus.DispatchOperationNotExist;
    }
}

public interface _PermissionsVerifierOperations
{
    bool checkPermissions(string userId, string password, out string reason, Ice.Current __current);
}

public interface _PermissionsVerifierOperationsNC
{
    bool checkPermissions(string userId, string password, out string reason);
}

public interface _PermissionsVerifierDel : Ice._ObjectDel
{
    bool checkPermissions(string userId, string password, out string reason, Ice.Context __context);
}

public interface _RouterOperations : Ice._RouterOperations
{
    SessionPrx createSession(string userId, string password, Ice.Current __current);

    /// <summary>
    /// The servant completes the call through __cb rather than by returning, which lets it finish
    /// destroySession after this method has returned.
    /// </summary>
    void destroySession_async(AMD_Router_destroySession __cb, Ice.Current __current);
}

public interface _RouterOperationsNC : Ice._RouterOperationsNC
{
    SessionPrx createSession(string userId, string password);

    void destroySession_async(AMD_Router_destroySession __cb);
}

/// <summary>
/// Unlike the servant side, the delegate keeps destroySession as a plain synchronous call.
/// </summary>
public interface _RouterDel : Ice._RouterDel
{
    SessionPrx createSession(string userId, string password, Ice.Context __context);

    void destroySession(Ice.Context __context);
}

/// <summary>
/// The servant reports the outcome of destroySession here: ice_response on success, or
/// ice_exception carrying the failure.
/// </summary>
public interface AMD_Router_destroySession
{
    void ice_response();

    void ice_exception(System.Exception ex);
}

public interface _AdminOperations
{
    void shutdown(Ice.Current __current);
}

public interface _AdminOperationsNC
{
    void shutdown();
}

public interface _AdminDel : Ice._ObjectDel
{
    void shutdown(Ice.Context __context);
}

}
