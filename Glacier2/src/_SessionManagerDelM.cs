/*
 * Sends create over the wire: it marshals userId, invokes, and unmarshals the returned session
 * proxy. CannotCreateSessionException passes through, and the Outgoing is reclaimed in finally.
 */
namespace Glacier2
{
public sealed class _SessionManagerDelM : Ice._ObjectDelM, _SessionManagerDel
{
    public SessionPrx create(string userId, Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("create", Ice.OperationMode.Normal, __context, __compress);
        try
        {
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                __os.writeString(userId);
            }
            catch(Ice.LocalException __ex)
            {
                // A marshaling failure is handed to the Outgoing through abort rather than thrown
                // here.
                __og.abort(__ex);
            }
            IceInternal.BasicStream __is = __og.istr();
            if(!__og.invoke())
            {
                try
                {
                    // Rethrows the reply's user exception; only CannotCreateSessionException is
                    // declared, so any other is replaced by UnknownUserException.
                    __is.throwException();
                }
                catch(Glacier2.CannotCreateSessionException)
                {
                    throw;
                }
                catch(Ice.UserException)
                {
                }
                throw new Ice.UnknownUserException();
            }
            try
            {
                return SessionPrxHelper.__read(__is);
            }
            catch(Ice.LocalException __ex)
            {
                // invoke has already returned, so an unmarshaling failure is marked NonRepeatable
                // to stop a retry.
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }
}

}
