/*
 * Sends each Query lookup over the wire and decodes the reply. Each method takes an Outgoing for
 * the operation, writes its argument into the Outgoing's output stream and invokes. It then either
 * decodes the declared exception or reads the result from the input stream, and the Outgoing is
 * handed back through reclaimOutgoing whatever happens. Failures while reading the reply are
 * wrapped in NonRepeatable because by then the server has answered the request.
 */
namespace IcePack
{
/// <summary>
/// Marshalling delegate for Query, in the order _QueryDisp reads and writes: an identity or a type
/// string goes out, a proxy or a proxy sequence comes back. ObjectNotExistException is the one
/// declared exception of each operation.
/// </summary>
public sealed class _QueryDelM : Ice._ObjectDelM, _QueryDel
{
    public Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Context __context)
    {
        // The Outgoing is taken before the try, so the finally reclaims only one that was actually
        // obtained.
        IceInternal.Outgoing __og = getOutgoing("findObjectById", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            IceInternal.BasicStream __os = __og.ostr();
            try
            {
                id.__write(__os);
            }
            catch(Ice.LocalException __ex)
            {
                // A marshalling failure is handed to the Outgoing, and invoke has not been called
                // yet at this point.
                __og.abort(__ex);
            }
            IceInternal.BasicStream __is = __og.istr();
            // False means the reply holds a user exception rather than a result.
            bool __ok = __og.invoke();
            if(!__ok)
            {
                try
                {
                    // Raises the exception encoded in the reply so that the catches below can sort
                    // it by type.
                    __is.throwException();
                }
                catch(ObjectNotExistException)
                {
                    throw;
                }
                catch(Ice.UserException)
                {
                }
                // Reached for any user exception other than ObjectNotExistException, and also if
                // the stream raised nothing.
                throw new Ice.UnknownUserException();
            }
            try
            {
                Ice.ObjectPrx __ret = __is.readProxy();
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
                // Reading failed after the server had answered, so the failure is marked
                // non-repeatable.
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }

    public Ice.ObjectPrx findObjectByType(string type, Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("findObjectByType", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            IceInternal.BasicStream __os = __og.ostr();
            try
            {
                __os.writeString(type);
            }
            catch(Ice.LocalException __ex)
            {
                __og.abort(__ex);
            }
            IceInternal.BasicStream __is = __og.istr();
            bool __ok = __og.invoke();
            if(!__ok)
            {
                try
                {
                    __is.throwException();
                }
                catch(ObjectNotExistException)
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
                Ice.ObjectPrx __ret = __is.readProxy();
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }

    public Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("findAllObjectsWithType", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            IceInternal.BasicStream __os = __og.ostr();
            try
            {
                __os.writeString(type);
            }
            catch(Ice.LocalException __ex)
            {
                __og.abort(__ex);
            }
            IceInternal.BasicStream __is = __og.istr();
            bool __ok = __og.invoke();
            if(!__ok)
            {
                try
                {
                    __is.throwException();
                }
                catch(ObjectNotExistException)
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
                Ice.ObjectPrx[] __ret;
                // The element count comes before the proxies in the reply. A count of 3 gives a
                // three-slot array filled by three readProxy calls, and a count of 0 gives an
                // empty array, never null.
                int szx__ret = __is.readSize();
                // A proxy takes at least two bytes: an empty identity is two empty strings.
                __is.startSeq(szx__ret, 2);
                __ret = new Ice.ObjectPrx[szx__ret];
                for(int ix__ret = 0; ix__ret < szx__ret; ix__ret++)
                {
                    // Each element is read and then passed through checkSeq and endElement before
                    // the next one, and endSeq closes the sequence once all elements are read.
                    __ret[ix__ret] = __is.readProxy();
                    __is.checkSeq();
                    __is.endElement();
                }
                __is.endSeq(szx__ret);
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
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
