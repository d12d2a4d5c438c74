/*
 * Dispatches each Topic operation straight to a servant in the same process. Every method fills an
 * Ice.Current with the operation name, a mode and the caller's context, then obtains the servant
 * through an IceInternal.Direct. If the servant is a Topic, the method calls it through
 * _TopicOperations and destroys the Direct on each exit. Local failures from the servant come out
 * wrapped in NonRepeatable, while user exceptions pass through untouched because only
 * Ice.LocalException is caught. A servant of any other type yields OperationNotExistException
 * naming the identity, facet and operation.
 */
namespace IceStorm
{
    using System;

    /// <summary>
    /// Collocated delegate for Topic: calls the servant in-process; the while loop
    /// never repeats, every path returns or throws.
    /// </summary>
    public sealed class _TopicDelD : Ice._ObjectDelD, _TopicDel
    {
        public string getName(Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // getName is declared Nonmutating, and the mode travels in the Current to the servant.
            __initCurrent(ref __current, "getName", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                // Each call makes its own Direct from the Current, and every branch below releases
                // it with destroy.
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                // The type test guards the cast below, and a servant that is not a Topic falls to
                // the else branch.
                if(__obj is Topic)
                {
                    try
                    {
                        // The servant receives the Current built above, so it sees this call's
                        // operation name and context.
                        return ((_TopicOperations)__obj).getName(__current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        // The servant has already been entered, so the failure is wrapped to let
                        // the proxy's retry loop tell it apart from a failure raised before the
                        // call.
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        // Runs after the return value is computed and also when the servant
                        // throws, so the Direct is released on success and on failure alike.
                        __direct.destroy();
                    }
                }
                else
                {
                    __direct.destroy();
                    // Built by hand from the Current rather than thrown by the servant, since no
                    // Topic servant was reached.
                    Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                    __ex.id = __current.id;
                    __ex.facet = __current.facet;
                    __ex.operation = __current.operation;
                    throw __ex;
                }
            }
        }

        public Ice.ObjectPrx getPublisher(Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // Same shape as getName, and the proxy is returned exactly as the servant produced it.
            __initCurrent(ref __current, "getPublisher", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        return ((_TopicOperations)__obj).getPublisher(__current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        // Same wrapping as getName, because the servant was reached before it
                        // failed.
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

        public void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber, Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // subscribe uses Normal mode, unlike the getters, and passes the QoS and subscriber
            // proxy to the servant as they were given.
            __initCurrent(ref __current, "subscribe", Ice.OperationMode.Normal, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        ((_TopicOperations)__obj).subscribe(theQoS, subscriber, __current);
                        // A void operation still returns from inside the try, so the finally
                        // destroys the Direct before control leaves.
                        return;
                    }
                    catch(Ice.LocalException __ex)
                    {
                        // For a Normal operation the wrap matters most, because the servant may
                        // already have acted on the subscription.
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        // Released whether subscribe returned or threw.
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

        public void unsubscribe(Ice.ObjectPrx subscriber, Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // unsubscribe is sent with Nonmutating mode, while subscribe, link, unlink and destroy
            // use Normal.
            __initCurrent(ref __current, "unsubscribe", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        ((_TopicOperations)__obj).unsubscribe(subscriber, __current);
                        // Returns inside the try, like subscribe, so the finally still runs.
                        return;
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

        public void link(IceStorm.TopicPrx linkTo, int cost, Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // link hands the target topic proxy and the cost to the servant unchanged, and no
            // check on cost is made here.
            __initCurrent(ref __current, "link", Ice.OperationMode.Normal, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        ((_TopicOperations)__obj).link(linkTo, cost, __current);
                        // Returning here ends the single pass of the loop.
                        return;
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

        public void unlink(IceStorm.TopicPrx linkTo, Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // unlink takes only the target proxy and shares link's Normal mode and wrapping.
            __initCurrent(ref __current, "unlink", Ice.OperationMode.Normal, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        ((_TopicOperations)__obj).unlink(linkTo, __current);
                        return;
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

        public LinkInfo[] getLinkInfoSeq(Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // The link info array is returned as the servant builds it, and no copy is made here.
            __initCurrent(ref __current, "getLinkInfoSeq", Ice.OperationMode.Nonmutating, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        return ((_TopicOperations)__obj).getLinkInfoSeq(__current);
                    }
                    catch(Ice.LocalException __ex)
                    {
                        // A failure while the servant assembles the array is wrapped in the same
                        // way.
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

        public void destroy(Ice.Context __context)
        {
            Ice.Current __current = new Ice.Current();
            // destroy here is the Topic operation on the servant, while the __direct.destroy calls
            // below only release this call's Direct.
            __initCurrent(ref __current, "destroy", Ice.OperationMode.Normal, __context);
            while(true)
            {
                IceInternal.Direct __direct = new IceInternal.Direct(__current);
                Ice.Object __obj = __direct.servant();
                if(__obj is Topic)
                {
                    try
                    {
                        ((_TopicOperations)__obj).destroy(__current);
                        // Once the servant's destroy returns, this call is done and the loop is
                        // never re-entered.
                        return;
                    }
                    catch(Ice.LocalException __ex)
                    {
                        throw new IceInternal.NonRepeatable(__ex);
                    }
                    finally
                    {
                        // Releases the Direct after the servant's destroy has returned or thrown.
                        __direct.destroy();
                    }
                }
                else
                {
                    // As in every method, the Direct is released before the exception is thrown.
                    __direct.destroy();
                    // The exception names the target through the identity and facet in the
                    // Current, so the caller can see which object lacked the operation.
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
