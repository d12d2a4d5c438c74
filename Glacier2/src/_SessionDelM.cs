/*
 * Sends destroy through an Outgoing. destroy declares no user exceptions, so any user-exception
 * reply becomes UnknownUserException; the Outgoing is reclaimed on every path.
 */
namespace Glacier2
{
public sealed class _SessionDelM : Ice._ObjectDelM, _SessionDel
{
    public void destroy(Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("destroy", Ice.OperationMode.Normal, __context, __compress);
        try
        {
            if(!__og.invoke())
            {
                throw new Ice.UnknownUserException();
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }
}

}
