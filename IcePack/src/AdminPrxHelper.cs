namespace IcePack
{

/// <summary>
/// interface for administering IcePack.
/// </summary>
public sealed class AdminPrxHelper : Ice.ObjectPrxHelperBase, AdminPrx
{
    /// <summary>
    /// Adds a new application to the IcePack.  The application cannot
    /// already exist within IcePack.
    /// </summary>
    /// <param name="descriptor">The application descriptor.</param>
    public void addApplication(ApplicationDescriptor descriptor)
    {
        addApplication(descriptor, __defaultContext());
    }
    
    /// <summary>
    /// Adds a new application to the IcePack.  The application cannot
    /// already exist within IcePack.
    /// </summary>
    /// <param name="descriptor">The application descriptor.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void addApplication(ApplicationDescriptor descriptor, Ice.Context __context)
    {
        // Retry pattern used by every operation. __cnt carries the retry count across passes, and
        // __handleException returns the new count. The loop ends only by a return or by an
        // exception thrown from the handlers.
        int __cnt = 0;
        while(true)
        {
            try
            {
                // Rejects oneway, batch and datagram proxies before any delegate is fetched. This
                // operation has no reply to wait for on those proxies.
                __checkTwowayOnly("addApplication");
                // The delegate is fetched again on each pass, so a retry may use a new connection
                // after a failure.
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.addApplication(descriptor, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Adds an object to IcePack.
    /// </summary>
    /// <param name="obj">The object proxy.</param>
    public void addObject(Ice.ObjectPrx obj)
    {
        addObject(obj, __defaultContext());
    }
    
    /// <summary>
    /// Adds an object to IcePack.
    /// </summary>
    /// <param name="obj">The object proxy.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void addObject(Ice.ObjectPrx obj, Ice.Context __context)
    {
        // Same retry pattern as addApplication. NonRepeatable is rethrown, so a possibly delivered
        // add is never sent twice.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("addObject");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.addObject(obj, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Adds an object with the given type to IcePack.
    /// </summary>
    /// <param name="obj">The object proxy.</param>
    /// <param name="type">The object type.</param>
    public void addObjectWithType(Ice.ObjectPrx obj, string type)
    {
        addObjectWithType(obj, type, __defaultContext());
    }
    
    /// <summary>
    /// Adds an object with the given type to IcePack.
    /// </summary>
    /// <param name="obj">The object proxy.</param>
    /// <param name="type">The object type.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Context __context)
    {
        // Same retry pattern as addApplication. A NonRepeatable failure is not retried, so the
        // object is never registered twice by this call.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("addObjectWithType");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.addObjectWithType(obj, type, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Adds a new server to its node.  The named server cannot already
    /// exist within IcePack.
    /// </summary>
    /// <param name="server">The server descriptor.</param>
    public void addServer(ServerDescriptor server)
    {
        addServer(server, __defaultContext());
    }
    
    /// <summary>
    /// Adds a new server to its node.  The named server cannot already
    /// exist within IcePack.
    /// </summary>
    /// <param name="server">The server descriptor.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void addServer(ServerDescriptor server, Ice.Context __context)
    {
        // Same retry pattern as addApplication. A NonRepeatable failure is rethrown, which keeps a
        // delivered add from being repeated.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("addServer");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.addServer(server, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves a list of relevant endpoints for the named object
    /// adapter.
    /// </summary>
    /// <param name="id">The object adapter ID.</param>
    /// <returns>A string listing all the relevant endpoints for the
    /// object adapter.</returns>
    public string getAdapterEndpoints(string id)
    {
        return getAdapterEndpoints(id, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves a list of relevant endpoints for the named object
    /// adapter.
    /// </summary>
    /// <param name="id">The object adapter ID.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>A string listing all the relevant endpoints for the
    /// object adapter.</returns>
    public string getAdapterEndpoints(string id, Ice.Context __context)
    {
        // Read-only operation. Unlike the add operations, its NonRepeatable inner exception goes
        // to __handleException, so it may be retried even after the request possibly reached the
        // server.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getAdapterEndpoints");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getAdapterEndpoints(id, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                // The inner exception is unwrapped and counted like any other local failure.
                // Resending is acceptable because the call changes nothing on the server.
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// object adapters.
    /// </summary>
    /// <returns>A list of the IDs for all configured object adapters.
    /// </returns>
    public string[] getAllAdapterIds()
    {
        return getAllAdapterIds(__defaultContext());
    }
    
    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// object adapters.
    /// </summary>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>A list of the IDs for all configured object adapters.
    /// </returns>
    public string[] getAllAdapterIds(Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getAllAdapterIds");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getAllAdapterIds(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// applications.
    /// </summary>
    /// <returns>An alphabetical list of all configured applications.
    /// </returns>
    public string[] getAllApplicationNames()
    {
        return getAllApplicationNames(__defaultContext());
    }
    
    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// applications.
    /// </summary>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>An alphabetical list of all configured applications.
    /// </returns>
    public string[] getAllApplicationNames(Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getAllApplicationNames");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getAllApplicationNames(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// nodes.
    /// </summary>
    /// <returns>An alphabetical list of all configured nodes.
    /// </returns>
    public string[] getAllNodeNames()
    {
        return getAllNodeNames(__defaultContext());
    }
    
    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// nodes.
    /// </summary>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>An alphabetical list of all configured nodes.
    /// </returns>
    public string[] getAllNodeNames(Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getAllNodeNames");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getAllNodeNames(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves a list of descriptors of all objects,
    /// matching the expression.
    /// </summary>
    /// <param name="expr">Expression to match against object identity names.
    /// </param>
    /// <returns>An alphabetical list of all matching object descriptors.
    /// </returns>
    public ObjectDescriptor[] getAllObjectDescriptors(string expr)
    {
        return getAllObjectDescriptors(expr, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves a list of descriptors of all objects,
    /// matching the expression.
    /// </summary>
    /// <param name="expr">Expression to match against object identity names.
    /// </param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>An alphabetical list of all matching object descriptors.
    /// </returns>
    public ObjectDescriptor[] getAllObjectDescriptors(string expr, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt. expr is passed through
        // unchanged, and the matching is done by the remote side.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getAllObjectDescriptors");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getAllObjectDescriptors(expr, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// servers.
    /// </summary>
    /// <returns>An alphabetical list of all configured servers.
    /// </returns>
    public string[] getAllServerNames()
    {
        return getAllServerNames(__defaultContext());
    }
    
    /// <summary>
    /// Retrieves an alphabetically sorted list of all configured
    /// servers.
    /// </summary>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>An alphabetical list of all configured servers.
    /// </returns>
    public string[] getAllServerNames(Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getAllServerNames");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getAllServerNames(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the descriptor of the named application.
    /// </summary>
    /// <param name="name">The application name.</param>
    /// <returns>A copy of the application's blueprint.</returns>
    public ApplicationDescriptor getApplicationDescriptor(string name)
    {
        return getApplicationDescriptor(name, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the descriptor of the named application.
    /// </summary>
    /// <param name="name">The application name.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>A copy of the application's blueprint.</returns>
    public ApplicationDescriptor getApplicationDescriptor(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getApplicationDescriptor");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getApplicationDescriptor(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the hostname of the machine upon which the named
    /// node's processes reside.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    /// <returns>The hostname of the node.</returns>
    public string getNodeHostname(string name)
    {
        return getNodeHostname(name, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the hostname of the machine upon which the named
    /// node's processes reside.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>The hostname of the node.</returns>
    public string getNodeHostname(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getNodeHostname");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getNodeHostname(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the descriptor of an object.
    /// </summary>
    /// <param name="id">The object's identity.</param>
    /// <returns>A descriptor of the object.</returns>
    public ObjectDescriptor getObjectDescriptor(Ice.Identity id)
    {
        return getObjectDescriptor(id, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the descriptor of an object.
    /// </summary>
    /// <param name="id">The object's identity.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>A descriptor of the object.</returns>
    public ObjectDescriptor getObjectDescriptor(Ice.Identity id, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getObjectDescriptor");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getObjectDescriptor(id, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the activation mode of the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <returns>The server activation mode.</returns>
    public ServerActivation getServerActivation(string name)
    {
        return getServerActivation(name, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the activation mode of the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>The server activation mode.</returns>
    public ServerActivation getServerActivation(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getServerActivation");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getServerActivation(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the descriptor of the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <returns>A copy of the server descriptor.</returns>
    public ServerDescriptor getServerDescriptor(string name)
    {
        return getServerDescriptor(name, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the descriptor of the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>A copy of the server descriptor.</returns>
    public ServerDescriptor getServerDescriptor(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getServerDescriptor");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getServerDescriptor(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the operating system process ID of a named server.
    /// The ID is only valid for the node upon which the server runs.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <returns>The operating system process ID.</returns>
    public int getServerPid(string name)
    {
        return getServerPid(name, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the operating system process ID of a named server.
    /// The ID is only valid for the node upon which the server runs.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>The operating system process ID.</returns>
    public int getServerPid(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt. The pid returned means
        // something only on the server's own node, so do not compare it with local process IDs.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getServerPid");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getServerPid(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves the current state of a named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <returns>The current server state.</returns>
    public ServerState getServerState(string name)
    {
        return getServerState(name, __defaultContext());
    }
    
    /// <summary>
    /// Retrieves the current state of a named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>The current server state.</returns>
    public ServerState getServerState(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt. The state can change
        // between the reply and its use.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getServerState");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getServerState(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Retrieves a map of Slice checksums for all the nodes' Slice definitions.
    /// The string key is a Slice type ID, and the value is a MD5 checksum
    /// represented as a sequence of 16 bytes.
    /// </summary>
    /// <returns>Map of Slice checksums.</returns>
    public Ice.SliceChecksumDict getSliceChecksums()
    {
        return getSliceChecksums(__defaultContext());
    }
    
    /// <summary>
    /// Retrieves a map of Slice checksums for all the nodes' Slice definitions.
    /// The string key is a Slice type ID, and the value is a MD5 checksum
    /// represented as a sequence of 16 bytes.
    /// </summary>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>Map of Slice checksums.</returns>
    public Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getSliceChecksums");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.getSliceChecksums(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Sends the node a ping to determine whether the node is
    /// active.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    /// <returns>True if the node is active, false otherwise.</returns>
    public bool pingNode(string name)
    {
        return pingNode(name, __defaultContext());
    }
    
    /// <summary>
    /// Sends the node a ping to determine whether the node is
    /// active.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>True if the node is active, false otherwise.</returns>
    public bool pingNode(string name, Ice.Context __context)
    {
        // Read-only; both failure kinds share the retry count in __cnt. A retried ping may still
        // return false, which reports the node as inactive rather than throwing.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("pingNode");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.pingNode(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Removes a named application from IcePack.
    /// </summary>
    /// <param name="name">The name of the application.</param>
    public void removeApplication(string name)
    {
        removeApplication(name, __defaultContext());
    }
    
    /// <summary>
    /// Removes a named application from IcePack.
    /// </summary>
    /// <param name="name">The name of the application.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void removeApplication(string name, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown rather than retried,
        // so a remove that may have run is not sent again.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("removeApplication");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.removeApplication(name, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Removes a node from IcePack.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    public void removeNode(string name)
    {
        removeNode(name, __defaultContext());
    }
    
    /// <summary>
    /// Removes a node from IcePack.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void removeNode(string name, Ice.Context __context)
    {
        // Unlike the other removals, removeNode retries after a NonRepeatable failure, through
        // __handleException. A resent request may therefore reach the server after the first one
        // took effect.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("removeNode");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.removeNode(name, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                // The unwrapped exception shares __cnt with the LocalException branch, so both
                // kinds count toward one retry limit.
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Removes an object from IcePack.
    /// </summary>
    /// <param name="id">The object's identity.</param>
    public void removeObject(Ice.Identity id)
    {
        removeObject(id, __defaultContext());
    }
    
    /// <summary>
    /// Removes an object from IcePack.
    /// </summary>
    /// <param name="id">The object's identity.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void removeObject(Ice.Identity id, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, never retried.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("removeObject");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.removeObject(id, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Removes a server from its node.  The named server must
    /// be inactive (not loaded).
    /// </summary>
    /// <param name="name">The name of the server.</param>
    public void removeServer(string name)
    {
        removeServer(name, __defaultContext());
    }
    
    /// <summary>
    /// Removes a server from its node.  The named server must
    /// be inactive (not loaded).
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void removeServer(string name, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, so the removal is
        // not resent after it may have been delivered.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("removeServer");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.removeServer(name, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Sends a signal to the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="signal">The signal name.</param>
    public void sendSignal(string name, string signal)
    {
        sendSignal(name, signal, __defaultContext());
    }
    
    /// <summary>
    /// Sends a signal to the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="signal">The signal name.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void sendSignal(string name, string signal, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, so a delivered
        // signal is never sent a second time by this loop.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("sendSignal");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.sendSignal(name, signal, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Sets the activation mode of a named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="mode">The activation mode.</param>
    public void setServerActivation(string name, ServerActivation mode)
    {
        setServerActivation(name, mode, __defaultContext());
    }
    
    /// <summary>
    /// Sets the activation mode of a named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="mode">The activation mode.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void setServerActivation(string name, ServerActivation mode, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown instead of retried.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("setServerActivation");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.setServerActivation(name, mode, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Stops all active servers and shuts down all active nodes.
    /// </summary>
    public void shutdown()
    {
        shutdown(__defaultContext());
    }
    
    /// <summary>
    /// Stops all active servers and shuts down all active nodes.
    /// </summary>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void shutdown(Ice.Context __context)
    {
        // shutdown is the only operation here with no __checkTwowayOnly call, so it can also be
        // invoked through a oneway proxy. Its NonRepeatable failures are retried through
        // __handleException, so a shutdown may be requested more than once.
        int __cnt = 0;
        while(true)
        {
            try
            {
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.shutdown(__context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                // The unwrapped exception shares __cnt with the LocalException branch, so both
                // kinds count toward one retry limit.
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Stops all active servers on a node, then shuts down the node.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    public void shutdownNode(string name)
    {
        shutdownNode(name, __defaultContext());
    }
    
    /// <summary>
    /// Stops all active servers on a node, then shuts down the node.
    /// </summary>
    /// <param name="name">The name of the node.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void shutdownNode(string name, Ice.Context __context)
    {
        // Requires a twoway proxy, unlike shutdown. A NonRepeatable failure is still retried, so
        // the node may receive the request twice.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("shutdownNode");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.shutdownNode(name, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Activates the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <returns>True if the server activated successfully, false otherwise.
    /// </returns>
    public bool startServer(string name)
    {
        return startServer(name, __defaultContext());
    }
    
    /// <summary>
    /// Activates the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    /// <returns>True if the server activated successfully, false otherwise.
    /// </returns>
    public bool startServer(string name, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, so a server that
        // may already have been started is not started again by a retry.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("startServer");
                _AdminDel __del = (_AdminDel)__getDelegate();
                return __del.startServer(name, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Stops the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    public void stopServer(string name)
    {
        stopServer(name, __defaultContext());
    }
    
    /// <summary>
    /// Stops the named server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void stopServer(string name, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown rather than retried.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("stopServer");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.stopServer(name, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Updates an existing application.
    /// </summary>
    /// <param name="descriptor">The application descriptor.</param>
    public void updateApplication(ApplicationDescriptor descriptor)
    {
        updateApplication(descriptor, __defaultContext());
    }
    
    /// <summary>
    /// Updates an existing application.
    /// </summary>
    /// <param name="descriptor">The application descriptor.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void updateApplication(ApplicationDescriptor descriptor, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, so the update is
        // not resent after it may have been delivered.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("updateApplication");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.updateApplication(descriptor, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Updates an existing server.  The server must
    /// be inactive (not running).
    /// </summary>
    /// <param name="server">The server descriptor.</param>
    public void updateServer(ServerDescriptor server)
    {
        updateServer(server, __defaultContext());
    }
    
    /// <summary>
    /// Updates an existing server.  The server must
    /// be inactive (not running).
    /// </summary>
    /// <param name="server">The server descriptor.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void updateServer(ServerDescriptor server, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, so the update is
        // not resent after it may have been delivered.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("updateServer");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.updateServer(server, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Writes a message to the server's stdout or stderr.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="message">The message to write.</param>
    /// <param name="fd">Specifies which stream the message is to be written to.
    /// 1 means stdout, 2 means stderr.</param>
    public void writeMessage(string name, string message, int fd)
    {
        writeMessage(name, message, fd, __defaultContext());
    }
    
    /// <summary>
    /// Writes a message to the server's stdout or stderr.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    /// <param name="message">The message to write.</param>
    /// <param name="fd">Specifies which stream the message is to be written to.
    /// 1 means stdout, 2 means stderr.</param>
    /// <param name="__context">The Context map to send with the invocation.</param>
    public void writeMessage(string name, string message, int fd, Ice.Context __context)
    {
        // Same pattern as addApplication. A NonRepeatable failure is rethrown, so the message is
        // never written twice by a retry. fd is passed through with no local check that it is 1 or
        // 2.
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("writeMessage");
                _AdminDel __del = (_AdminDel)__getDelegate();
                __del.writeMessage(name, message, fd, __context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __rethrowException(__ex.get());
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    /// <summary>
    /// Returns null both when __obj is null and when the target does not implement
    /// "::IcePack::Admin", so callers must test the result. A proxy already typed as AdminPrx is
    /// returned as is, with no remote call. Otherwise ice_isA makes a remote call, and its failures
    /// reach the caller.
    /// </summary>
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj)
    {
        AdminPrx __d = null;
        if(__obj != null)
        {
            // This type test needs no network round trip, so it comes before ice_isA. Removing it
            // would make every cast of an already typed proxy cost a remote call.
            if(__obj is AdminPrx)
            {
                __d = (AdminPrx)__obj;
            }
            else
            {
                if(__obj.ice_isA("::IcePack::Admin"))
                {
                    // A new helper is built rather than casting __obj, because __obj is not an
                    // AdminPrx here. __copyFrom gives it the same target as __obj.
                    AdminPrxHelper __h = new AdminPrxHelper();
                    __h.__copyFrom(__obj);
                    __d = __h;
                }
            }
        }
        return __d;
    }

    /// <summary>
    /// Same as the single-argument checkedCast, except that __ctx is sent with the ice_isA request.
    /// The local type test still skips the remote call, so __ctx is then never sent.
    /// </summary>
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
    {
        AdminPrx __d = null;
        if(__obj != null)
        {
            if(__obj is AdminPrx)
            {
                __d = (AdminPrx)__obj;
            }
            else
            {
                if(__obj.ice_isA("::IcePack::Admin", __ctx))
                {
                    AdminPrxHelper __h = new AdminPrxHelper();
                    __h.__copyFrom(__obj);
                    __d = __h;
                }
            }
        }
        return __d;
    }
    
    /// <summary>
    /// A facet cast never takes the local shortcut: __obj may already be an AdminPrx for another
    /// facet. It always asks the named facet through ice_isA. A missing facet gives null instead of
    /// an exception.
    /// </summary>
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
    {
        AdminPrx __d = null;
        if(__obj != null)
        {
            // The type check must run against the facet proxy, not against __obj. Checking __obj
            // would confirm the wrong facet.
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::Admin"))
                {
                    AdminPrxHelper __h = new AdminPrxHelper();
                    // The helper copies the facet proxy __bb, so later calls go to the checked
                    // facet.
                    __h.__copyFrom(__bb);
                    __d = __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
        }
        return __d;
    }

    /// <summary>
    /// Same as the facet checkedCast above, with __ctx sent on the ice_isA request.
    /// </summary>
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
    {
        AdminPrx __d = null;
        if(__obj != null)
        {
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::Admin", __ctx))
                {
                    AdminPrxHelper __h = new AdminPrxHelper();
                    __h.__copyFrom(__bb);
                    __d = __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
        }
        return __d;
    }

    /// <summary>
    /// Makes no remote call and does no type check. A wrong target only shows up when an operation
    /// is later invoked. Null in gives null out.
    /// </summary>
    public static AdminPrx uncheckedCast(Ice.ObjectPrx __obj)
    {
        AdminPrx __d = null;
        if(__obj != null)
        {
            AdminPrxHelper __h = new AdminPrxHelper();
            __h.__copyFrom(__obj);
            __d = __h;
        }
        return __d;
    }
    
    /// <summary>
    /// Retargets __obj to __facet without checking that the facet exists or has the Admin type.
    /// </summary>
    public static AdminPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
    {
        AdminPrx __d = null;
        if(__obj != null)
        {
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            AdminPrxHelper __h = new AdminPrxHelper();
            __h.__copyFrom(__bb);
            __d = __h;
        }
        return __d;
    }

    /// <summary>
    /// Factory called by the base class when it needs a delegate of the M kind. Every operation
    /// above casts __getDelegate() to _AdminDel, so any delegate returned here must implement it.
    /// </summary>
    protected override Ice._ObjectDelM __createDelegateM()
    {
        return new _AdminDelM();
    }

    /// <summary>
    /// Counterpart of __createDelegateM for the D delegate kind. It must also implement _AdminDel
    /// for the casts in the operations to hold.
    /// </summary>
    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _AdminDelD();
    }

    /// <summary>
    /// Writes __v as a plain proxy, so a null __v is written as a null proxy.
    /// </summary>
    public static void __write(IceInternal.BasicStream __os, AdminPrx __v)
    {
        __os.writeProxy(__v);
    }
    
    /// <summary>
    /// A null proxy on the stream comes back as null rather than as an empty helper. A non-null one
    /// is wrapped without a remote type check, like uncheckedCast.
    /// </summary>
    public static AdminPrx __read(IceInternal.BasicStream __is)
    {
        Ice.ObjectPrx proxy = __is.readProxy();
        if(proxy != null)
        {
            AdminPrxHelper result = new AdminPrxHelper();
            result.__copyFrom(proxy);
            return result;
        }
        return null;
    }
}

/// <summary>
/// Delegate for accessing component descriptors.
/// </summary>
public sealed class _ComponentDescriptorDelM : Ice._ObjectDelM, _ComponentDescriptorDel
{
}

/// <summary>
/// Delegate for accessing server descriptors.
/// </summary>
public sealed class _ServerDescriptorDelM : Ice._ObjectDelM, _ServerDescriptorDel
{
}

/// <summary>
/// Delegate for accessing java server descriptors.
/// </summary>
public sealed class _JavaServerDescriptorDelM : Ice._ObjectDelM, _JavaServerDescriptorDel
{
}

/// <summary>
/// Delegate for accessing service descriptors.
/// </summary>
public sealed class _ServiceDescriptorDelM : Ice._ObjectDelM, _ServiceDescriptorDel
{
}

/// <summary>
/// Delegate for accessing C++ IceBox descriptors.
/// </summary>
public sealed class _CppIceBoxDescriptorDelM : Ice._ObjectDelM, _CppIceBoxDescriptorDel
{
}

/// <summary>
/// Delegate for accessing java IceBox descriptors.
/// </summary>
public sealed class _JavaIceBoxDescriptorDelM : Ice._ObjectDelM, _JavaIceBoxDescriptorDel
{
}

/// <summary>
/// Delegate for accessing application descriptor.
/// </summary>
public sealed class _ApplicationDescriptorDelM : Ice._ObjectDelM, _ApplicationDescriptorDel
{
}

}
