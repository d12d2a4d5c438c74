/*
 * Client-side request code for the topic interface. Each method obtains an Outgoing for one
 * operation, writes any in-parameters to its output stream, invokes the request, and then reads
 * either the result or a user exception from the input stream. Every method returns the Outgoing
 * through reclaimOutgoing in a finally block, so it is reclaimed on success, on a user exception
 * and on a marshalling failure alike. A local failure while writing is handed to abort. A local
 * failure while reading the reply is rethrown wrapped in NonRepeatable. A false result from invoke
 * means the reply holds a user exception.
 */
namespace IceStorm
{
    /// <summary>
    /// Marshalled delegate for Topic; each request is written in the order _TopicDisp reads it.
    /// </summary>
    public sealed class _TopicDelM : Ice._ObjectDelM, _TopicDel
    {
        public string getName(Ice.Context __context)
        {
            // The operation name and its mode travel with the request. getName has no
            // in-parameters, so ostr is never touched and only the reply stream is used.
            IceInternal.Outgoing __og = getOutgoing("getName", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                // invoke returns false when the reply carries a user exception. getName declares
                // none, so any such exception becomes UnknownUserException without being decoded.
                if(!__og.invoke())
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    string __ret = __is.readString();
                    return __ret;
                }
                catch(Ice.LocalException __ex)
                {
                    // By this point the request has already been sent and answered, so a local
                    // failure while decoding the reply is wrapped in NonRepeatable instead of
                    // propagating as a plain local exception.
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public Ice.ObjectPrx getPublisher(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getPublisher", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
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

        public void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("subscribe", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The QoS goes first, then the subscriber proxy, as ___subscribe reads them.
                    IceStorm.QoSHelper.write(__os, theQoS);
                    __os.writeProxy(subscriber);
                }
                catch(Ice.LocalException __ex)
                {
                    // A local exception while writing the parameters is handed to the Outgoing
                    // through abort rather than being thrown from here.
                    __og.abort(__ex);
                }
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

        public void unsubscribe(Ice.ObjectPrx subscriber, Ice.Context __context)
        {
            // Same shape as subscribe, with only the subscriber proxy as a parameter. This request
            // is sent with mode Nonmutating, while subscribe uses Normal.
            IceInternal.Outgoing __og = getOutgoing("unsubscribe", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeProxy(subscriber);
                }
                catch(Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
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

        public void link(IceStorm.TopicPrx linkTo, int cost, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("link", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // linkTo before cost, as ___link reads them.
                    IceStorm.TopicPrxHelper.__write(__os, linkTo);
                    __os.writeInt(cost);
                }
                catch(Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                // The reply stream is used only on the failure path, where throwException decodes
                // the user exception from it.
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    try
                    {
                        // throwException raises the user exception carried in the reply.
                        // LinkExists is rethrown to the caller. Any other user exception is
                        // swallowed by the empty catch, so UnknownUserException is thrown instead.
                        __is.throwException();
                    }
                    catch(IceStorm.LinkExists)
                    {
                        throw;
                    }
                    catch(Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public void unlink(IceStorm.TopicPrx linkTo, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("unlink", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    IceStorm.TopicPrxHelper.__write(__os, linkTo);
                }
                catch(Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    try
                    {
                        // Same handling as in link, with NoSuchLink as the one user exception
                        // passed through.
                        __is.throwException();
                    }
                    catch(IceStorm.NoSuchLink)
                    {
                        throw;
                    }
                    catch(Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        public LinkInfo[] getLinkInfoSeq(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getLinkInfoSeq", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    LinkInfo[] __ret;
                    // The element count comes first. For example, a count of 2 allocates a
                    // two-element array and reads two LinkInfo values into it in order. A count of
                    // 0 yields an empty array, skips the loop and still calls endSeq(0).
                    int szx__ret = __is.readSize();
                    __is.startSeq(szx__ret, 7);
                    __ret = new LinkInfo[szx__ret];
                    for(int ix__ret = 0; ix__ret < szx__ret; ix__ret++)
                    {
                        // Each element is read directly into its array slot. checkSeq and
                        // endElement follow every element, and endSeq closes the sequence with the
                        // same count that was passed to startSeq.
                        __ret[ix__ret].__read(__is);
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

        public void destroy(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("destroy", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                // destroy sends no parameters and reads no results, so neither stream is opened. A
                // user exception in the reply still ends as UnknownUserException.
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
