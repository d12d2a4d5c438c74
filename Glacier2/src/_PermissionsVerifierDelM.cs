/*
 * Marshals checkPermissions into an Outgoing request, sends it, and reads the reply, with
 * reclaimOutgoing running on every path.
 */
namespace Glacier2
{
    public sealed class _PermissionsVerifierDelM : Ice._ObjectDelM, _PermissionsVerifierDel
    {
        public bool checkPermissions(string userId, string password, out string reason, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("checkPermissions", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // Arguments are written userId then password, the order ___checkPermissions
                    // reads them.
                    __os.writeString(userId);
                    __os.writeString(password);
                }
                catch(Ice.LocalException __ex)
                {
                    // abort receives any local failure raised while writing the arguments.
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    // A false result means the server raised a user exception; checkPermissions
                    // declares none, so it becomes UnknownUserException.
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // reason is read before the boolean result, the order the dispatcher writes
                    // them.
                    reason = __is.readString();
                    bool __ret = __is.readBool();
                    return __ret;
                }
                catch(Ice.LocalException __ex)
                {
                    // A failure while reading the reply comes after the request was sent, so it is
                    // marked NonRepeatable.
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
