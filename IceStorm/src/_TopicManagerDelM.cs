/*
 * Client-side request code for the topic manager. create and retrieve write the topic name as a
 * string, invoke, and read back a TopicPrx. retrieveAll and getSliceChecksums send nothing and
 * decode a dictionary through its helper. Each method reclaims its Outgoing in a finally block. A
 * marshalling failure goes to abort, and a decoding failure is wrapped in NonRepeatable.
 */
namespace IceStorm
{
    /// <summary>
    /// Marshalled delegate for TopicManager; each request is written in the order
    /// _TopicManagerDisp reads it.
    /// </summary>
    public sealed class _TopicManagerDelM : Ice._ObjectDelM, _TopicManagerDel
    {
        public IceStorm.TopicPrx create(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("create", Ice.OperationMode.Normal, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch(Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                // On a false invoke, throwException decodes the user exception. TopicExists is
                // rethrown, while any other user exception is discarded by the empty catch and
                // replaced with UnknownUserException.
                if(!__og.invoke())
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch(IceStorm.TopicExists)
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
                    // The reply is read through TopicPrxHelper, so the caller gets a TopicPrx
                    // rather than a plain object proxy.
                    IceStorm.TopicPrx __ret = IceStorm.TopicPrxHelper.__read(__is);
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

        public IceStorm.TopicPrx retrieve(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("retrieve", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch(Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                // retrieve differs from create in its mode, Nonmutating, and in passing
                // NoSuchTopic through instead of TopicExists.
                if(!__og.invoke())
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch(IceStorm.NoSuchTopic)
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
                    IceStorm.TopicPrx __ret = IceStorm.TopicPrxHelper.__read(__is);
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

        public IceStorm.TopicDict retrieveAll(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("retrieveAll", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    // retrieveAll declares no user exceptions, so any user exception in the reply
                    // is reported as UnknownUserException.
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // TopicDictHelper decodes the whole dictionary. A local exception partway
                    // through is wrapped in NonRepeatable, as with the other reply reads.
                    IceStorm.TopicDict __ret = IceStorm.TopicDictHelper.read(__is);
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

        public Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getSliceChecksums", Ice.OperationMode.Nonmutating, __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                if(!__og.invoke())
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // Same shape as retrieveAll, with the checksum dictionary decoded by
                    // SliceChecksumDictHelper.
                    Ice.SliceChecksumDict __ret = Ice.SliceChecksumDictHelper.read(__is);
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
