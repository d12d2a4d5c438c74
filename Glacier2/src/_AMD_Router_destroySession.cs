/*
 * Callback through which a router servant completes destroySession; ice_response replies with
 * success.
 */
namespace Glacier2
{

using System;

internal class _AMD_Router_destroySession : IceInternal.IncomingAsync, AMD_Router_destroySession
{
    public _AMD_Router_destroySession(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response()
    {
        __response(true);
    }

    public void ice_exception(System.Exception ex)
    {
        try
        {
            // Rethrowing sorts the exception: SessionNotExistException becomes a user-exception
            // reply, and anything else goes to __exception.
            throw ex;
        }
        catch(SessionNotExistException __ex)
        {
            __os().writeUserException(__ex);
            __response(false);
        }
        catch(System.Exception ex_)
        {
            __exception(ex_);
        }
    }
}

}
