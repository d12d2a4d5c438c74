/*
 * Carries every Admin call made through a collocated proxy straight to the local servant. Each
 * method has the same shape. It builds an Ice.Current holding the operation name, an operation
 * mode and the caller's context, and lets an IceInternal.Direct find the servant for that Current.
 * It then checks that the servant is an Admin, calls the matching _AdminOperations method with the
 * same Current, and destroys the Direct on the way out. Local exceptions raised during the servant
 * call come back wrapped in IceInternal.NonRepeatable. A servant that is not an Admin produces an
 * OperationNotExistException. No state is kept between calls, since each call owns its own Current
 * and Direct.
 */
namespace IcePack
{
using System;

/// <summary>
/// Collocated delegate for the Admin interface: each call runs directly on the servant found under
/// the proxy's identity, with no marshaling. Declared user exceptions pass through as the servant
/// throws them.
/// </summary>
public sealed class _AdminDelD : Ice._ObjectDelD, _AdminDel
{
    /// <summary>
    /// Stores an application descriptor through the servant. The descriptor is handed on as the
    /// caller passed it and nothing is returned, so success simply means the servant's call came
    /// back without throwing.
    /// </summary>
    public void addApplication(ApplicationDescriptor descriptor, Ice.Context __context)
    {
        // A fresh Current is made per call, so concurrent calls never share an operation name,
        // mode or context.
        Ice.Current __current = new Ice.Current();
        // Passed by ref so __initCurrent can fill in the new Current. It records the operation
        // name that the servant and any error report will see, Normal as the mode, and the
        // caller's context.
        __initCurrent(ref __current, "addApplication", Ice.OperationMode.Normal, __context);
        // Every path through the body either returns or throws, so the loop body runs once per
        // call and control never goes back to the top.
        while(true)
        {
            // The Direct is built from the Current, so the servant lookup uses the identity and
            // facet that __initCurrent stored there. Anything thrown here or by servant() leaves
            // the method before the try, so it is neither wrapped nor followed by a destroy call.
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            // The result may be any Ice.Object. A null result also fails the Admin test below,
            // because null is never an instance of a type.
            Ice.Object __obj = __direct.servant();
            // Only an Admin servant is called. For example, a proxy whose identity maps to some
            // other kind of servant goes to the else branch and gets OperationNotExistException
            // instead.
            if(__obj is Admin)
            {
                // The try covers only the servant call, so the finally below releases the Direct
                // whether the call returns, throws a local exception or throws anything else.
                try
                {
                    ((_AdminOperations)__obj).addApplication(descriptor, __current);
                    // The finally runs before control leaves, so the Direct is destroyed before
                    // the caller resumes.
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    // Only Ice.LocalException is wrapped. A declared user exception or any other
                    // exception type skips this catch and reaches the caller unchanged. Wrapping
                    // marks the failure as one the calling proxy code must not retry, because the
                    // servant may already have done part of the work.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    // Releases what the Direct holds from the servant lookup. It runs on every
                    // exit from the try above.
                    __direct.destroy();
                }
            }
            else
            {
                // This branch has no finally, so the Direct is destroyed here by hand before the
                // exception is built and thrown.
                __direct.destroy();
                // The exception names both the target and the call. For addApplication on a
                // non-Admin servant, id and facet come from the proxy's Current and operation is
                // the string addApplication.
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                // This is the identity the Current was built for, not any argument of the call.
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                // Thrown bare rather than wrapped in NonRepeatable. At this point no servant
                // method has run.
                throw __ex;
            }
        }
    }

    /// <summary>
    /// Registers an object proxy with the servant. The proxy argument is passed on untouched and
    /// nothing comes back. The steps match addApplication and differ only in the operation name and
    /// the argument.
    /// </summary>
    public void addObject(Ice.ObjectPrx obj, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // The Current carries addObject and Normal mode, the same mode used by the add, update and
        // most remove calls in this class.
        __initCurrent(ref __current, "addObject", Ice.OperationMode.Normal, __context);
        while(true)
        {
            // A new Direct is made on every call. No servant lookup is reused from an earlier
            // call.
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).addObject(obj, __current);
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    // A local exception from the servant's addObject reaches the caller only
                    // inside NonRepeatable, never bare.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    // Without this release, each successful or failed addObject would leave its
                    // Direct undestroyed.
                    __direct.destroy();
                }
            }
            else
            {
                __direct.destroy();
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                // With operation set to addObject, a caller can tell which Admin call failed on a
                // non-Admin servant.
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }

    /// <summary>
    /// Works like addObject, but the type string travels with the proxy so the servant receives
    /// both. Neither is checked here, so null or empty values reach the servant as given.
    /// </summary>
    public void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // The operation name addObjectWithType is what the servant sees in the Current and what an
        // OperationNotExistException reports.
        __initCurrent(ref __current, "addObjectWithType", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).addObjectWithType(obj, type, __current);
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
                // As in every method here, the servant was not an Admin, so it is released without
                // being called.
                __direct.destroy();
                Ice.OperationNotExistException __ex = new Ice.OperationNotExistException();
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }

    /// <summary>
    /// Adds a server descriptor through the servant, following the same lookup, call and release
    /// steps as addApplication.
    /// </summary>
    public void addServer(ServerDescriptor server, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "addServer", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).addServer(server, __current);
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    // Only failures of the Ice.LocalException kind from addServer end up in
                    // NonRepeatable.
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

    /// <summary>
    /// Asks the servant for the endpoints of the adapter named by id. Here id is a plain string
    /// argument, unrelated to the identity in the Current. The string the servant returns,
    /// including null, is passed straight back.
    /// </summary>
    public string getAdapterEndpoints(string id, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Nonmutating is the mode recorded for this query and for the other read-only calls in
        // this class, such as the get and ping operations.
        __initCurrent(ref __current, "getAdapterEndpoints", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    // The servant's result is evaluated first, then the finally destroys the
                    // Direct, and only then does the value reach the caller.
                    return ((_AdminOperations)__obj).getAdapterEndpoints(id, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    // Runs after the return value is already computed, so destroying the Direct
                    // cannot change what is returned.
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

    /// <summary>
    /// Returns the servant's array of adapter ids unchanged, so an empty array or null from the
    /// servant reaches the caller as is. Only the context is passed in, because the operation takes
    /// no other argument.
    /// </summary>
    public string[] getAllAdapterIds(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getAllAdapterIds", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getAllAdapterIds(__current);
                }
                catch(Ice.LocalException __ex)
                {
                    // A LocalException thrown while the servant builds the array is wrapped, so no
                    // partial array is returned in that case.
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

    /// <summary>
    /// Fetches the names of all applications from the servant and returns its array as given.
    /// </summary>
    public string[] getAllApplicationNames(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Recorded as Nonmutating, like the other list queries.
        __initCurrent(ref __current, "getAllApplicationNames", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getAllApplicationNames(__current);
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

    /// <summary>
    /// Fetches all node names, with the same shape as getAllApplicationNames under a different
    /// operation name.
    /// </summary>
    public string[] getAllNodeNames(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getAllNodeNames", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            // A servant that is not an Admin never sees this call. The caller gets
            // OperationNotExistException naming getAllNodeNames instead.
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getAllNodeNames(__current);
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

    /// <summary>
    /// Passes the expr string to the servant and returns the ObjectDescriptor array it builds. Any
    /// matching rules for expr belong to the servant, not to this method.
    /// </summary>
    public ObjectDescriptor[] getAllObjectDescriptors(string expr, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getAllObjectDescriptors", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getAllObjectDescriptors(expr, __current);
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

    /// <summary>
    /// Returns the servant's list of server names, with Nonmutating recorded as the mode.
    /// </summary>
    public string[] getAllServerNames(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getAllServerNames", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getAllServerNames(__current);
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

    /// <summary>
    /// Looks up one application by name through the servant and returns the descriptor object the
    /// servant gives back.
    /// </summary>
    public ApplicationDescriptor getApplicationDescriptor(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getApplicationDescriptor", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    // The descriptor is returned as the servant produced it, and this method does
                    // not check it.
                    return ((_AdminOperations)__obj).getApplicationDescriptor(name, __current);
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

    /// <summary>
    /// Returns the host name the servant reports for the named node.
    /// </summary>
    public string getNodeHostname(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getNodeHostname", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getNodeHostname(name, __current);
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

    /// <summary>
    /// Takes an Ice.Identity naming the registered object to describe. This id argument is distinct
    /// from __current.id, which is the identity of the Admin object the call is aimed at and the
    /// one placed in any OperationNotExistException.
    /// </summary>
    public ObjectDescriptor getObjectDescriptor(Ice.Identity id, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getObjectDescriptor", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getObjectDescriptor(id, __current);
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
                // Here __current.id is the Admin target's identity. The id argument does not
                // appear in the error.
                __ex.id = __current.id;
                __ex.facet = __current.facet;
                __ex.operation = __current.operation;
                throw __ex;
            }
        }
    }

    /// <summary>
    /// Returns the activation setting the servant holds for the named server. setServerActivation
    /// below is the matching write call.
    /// </summary>
    public ServerActivation getServerActivation(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getServerActivation", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getServerActivation(name, __current);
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

    /// <summary>
    /// Returns the server descriptor the servant holds for the given name.
    /// </summary>
    public ServerDescriptor getServerDescriptor(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getServerDescriptor", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getServerDescriptor(name, __current);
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

    /// <summary>
    /// Returns the process id the servant reports for the named server as a plain int. This method
    /// gives no special meaning to any value.
    /// </summary>
    public int getServerPid(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getServerPid", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getServerPid(name, __current);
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

    /// <summary>
    /// Returns the ServerState value the servant reports for the named server.
    /// </summary>
    public ServerState getServerState(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getServerState", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getServerState(name, __current);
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

    /// <summary>
    /// Asks the servant for its Slice checksum dictionary. Only the context goes in, and the
    /// dictionary comes back as the servant built it.
    /// </summary>
    public Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getSliceChecksums", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).getSliceChecksums(__current);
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

    /// <summary>
    /// Returns the servant's true or false answer for the named node. A LocalException inside the
    /// servant surfaces as NonRepeatable rather than as false.
    /// </summary>
    public bool pingNode(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Recorded as Nonmutating, the same as the get calls.
        __initCurrent(ref __current, "pingNode", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    return ((_AdminOperations)__obj).pingNode(name, __current);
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

    /// <summary>
    /// Removes the named application through the servant, with Normal as the mode.
    /// </summary>
    public void removeApplication(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "removeApplication", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).removeApplication(name, __current);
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

    /// <summary>
    /// Removes a node by name. The other remove calls here use Normal, but this one records
    /// Idempotent as its mode.
    /// </summary>
    public void removeNode(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "removeNode", Ice.OperationMode.Idempotent, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).removeNode(name, __current);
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

    /// <summary>
    /// Removes the object with the given identity. As in getObjectDescriptor, the id argument is
    /// separate from the identity held in __current.
    /// </summary>
    public void removeObject(Ice.Identity id, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "removeObject", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).removeObject(id, __current);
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

    /// <summary>
    /// Removes the named server through the servant.
    /// </summary>
    public void removeServer(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "removeServer", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).removeServer(name, __current);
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

    /// <summary>
    /// Forwards both the server name and the signal string to the servant. This method does not
    /// interpret the signal.
    /// </summary>
    public void sendSignal(string name, string signal, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "sendSignal", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).sendSignal(name, signal, __current);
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

    /// <summary>
    /// Sets the activation mode of the named server. The ServerActivation value goes to the servant
    /// as given, and getServerActivation reads it back.
    /// </summary>
    public void setServerActivation(string name, ServerActivation mode, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "setServerActivation", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).setServerActivation(name, mode, __current);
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

    /// <summary>
    /// Asks the servant to shut down, recording Idempotent as the mode. The Direct is still
    /// destroyed in the finally after the servant's shutdown returns.
    /// </summary>
    public void shutdown(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "shutdown", Ice.OperationMode.Idempotent, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).shutdown(__current);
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

    /// <summary>
    /// Shuts down the named node through the servant. Its mode is Idempotent, as for shutdown and
    /// removeNode.
    /// </summary>
    public void shutdownNode(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "shutdownNode", Ice.OperationMode.Idempotent, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).shutdownNode(name, __current);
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

    /// <summary>
    /// Starts the named server and returns the servant's bool result unchanged.
    /// </summary>
    public bool startServer(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "startServer", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    // The servant computes the bool before the finally runs, so it reaches the
                    // caller only after the Direct is destroyed.
                    return ((_AdminOperations)__obj).startServer(name, __current);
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

    /// <summary>
    /// Stops the named server. It returns nothing and wraps local failures the same way as
    /// startServer.
    /// </summary>
    public void stopServer(string name, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "stopServer", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).stopServer(name, __current);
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

    /// <summary>
    /// Applies the given application descriptor through the servant. It has the same signature as
    /// addApplication and differs only in the operation name.
    /// </summary>
    public void updateApplication(ApplicationDescriptor descriptor, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "updateApplication", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).updateApplication(descriptor, __current);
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

    /// <summary>
    /// Updates a server from the given descriptor, with Normal as the mode.
    /// </summary>
    public void updateServer(ServerDescriptor server, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "updateServer", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).updateServer(server, __current);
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

    /// <summary>
    /// Forwards a server name, a message and the integer fd to the servant. The fd value is passed
    /// on without any range check here, so its meaning is settled by the servant.
    /// </summary>
    public void writeMessage(string name, string message, int fd, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "writeMessage", Ice.OperationMode.Normal, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __obj = __direct.servant();
            if(__obj is Admin)
            {
                try
                {
                    ((_AdminOperations)__obj).writeMessage(name, message, fd, __current);
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    // A LocalException from writeMessage comes back wrapped, so the caller
                    // receives NonRepeatable rather than the bare exception.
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
                // Reports writeMessage as the missing operation when the servant is not an Admin.
                throw __ex;
            }
        }
    }
}

}
