/*
 * In-process dispatch for the topic manager operations. Each method fills an Ice.Current with the
 * operation name, mode and context, finds the servant through an IceInternal.Direct, and calls the
 * matching _TopicManagerOperations method on it with that Current. The Direct is destroyed on
 * every path: in the finally block when the servant matches, and just before the throw when it
 * does not. No stream is involved, so arguments and results pass straight between caller and
 * servant.
 */
namespace IceStorm
{
    using System;

    /// <summary>
    /// Collocated delegate for TopicManager: calls the servant in-process; the while loop
    /// never repeats, every path returns or throws.
    /// </summary>
    public sealed class _TopicManagerDelD : Ice._ObjectDelD, _TopicManagerDel
    {
        public IceStorm.TopicPrx create(string name, Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // __initCurrent fills the Current in place through ref, so the Direct built below sees
            // the operation name, mode and context set here.
            __initCurrent(ref __current, "create", Ice.OperationMode.Normal, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                // The servant is tested against TopicManager before the cast to
                // _TopicManagerOperations. A servant of any other type leads to
                // OperationNotExistException instead of an invalid cast.
                if(__obj is TopicManager)
                {
                    try
                    {
                        return ((_TopicManagerOperations)__obj).create(name, __current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        // Only local exceptions are wrapped in NonRepeatable. User exceptions
                        // raised by the servant leave the method unchanged.
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        __direct.destroy();
                    }
                }
                else
                {
                    // This branch lies outside the try whose finally releases the Direct, so it is
                    // destroyed here before throwing.
                    __direct.destroy();
                    Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                    // The exception carries the identity, facet and operation name from the
                    // Current, so the caller can tell which target lacked the operation.
                    __ex.id = __current.id;
                    __ex.facet = __current.facet;
                    __ex.operation = __current.operation;
                    throw __ex;
                }
            }
        }

        public IceStorm.TopicPrx retrieve(string name, Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // Same dispatch as create, but the Current is set up with mode Nonmutating.
            __initCurrent(ref __current, "retrieve", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is TopicManager)
                {
                    try
                    {
                        return ((_TopicManagerOperations)__obj).retrieve(name, __current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        __direct.destroy();
                    }
                }
                else
                {
                    __direct.destroy();
                    Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                    __ex.id = __current.id;
                    __ex.facet = __current.facet;
                    __ex.operation = __current.operation;
                    throw __ex;
                }
            }
        }

        public IceStorm.TopicDict retrieveAll(Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            __initCurrent(ref __current, "retrieveAll", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is TopicManager)
                {
                    try
                    {
                        // The dictionary comes back as the servant's own result, without passing
                        // through a stream.
                        return ((_TopicManagerOperations)__obj).retrieveAll(__current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        __direct.destroy();
                    }
                }
                else
                {
                    __direct.destroy();
                    Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                    __ex.id = __current.id;
                    __ex.facet = __current.facet;
                    __ex.operation = __current.operation;
                    throw __ex;
                }
            }
        }

        public Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            __initCurrent(ref __current, "getSliceChecksums", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is TopicManager)
                {
                    try
                    {
                        return ((_TopicManagerOperations)__obj).getSliceChecksums(__current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        __direct.destroy();
                    }
                }
                else
                {
                    __direct.destroy();
                    Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                    __ex.id = __current.id;
                    __ex.facet = __current.facet;
                    __ex.operation = __current.operation;
                    throw __ex;
                }
            }
        }
    }
}
