/*
 * Client-side delegates that turn each administrative call into a remote request: _AdminDel
 * declares the operations and _AdminDelM carries each one out over the Ice runtime. Every
 * _AdminDelM method follows the same sequence: borrow an Outgoing with getOutgoing, write any
 * arguments to its output stream, call invoke, and then either decode the user exception carried
 * by a failed reply or read the result from the input stream. The Outgoing is handed back through
 * reclaimOutgoing in a finally block, so it is returned on success and on every thrown exception.
 * The descriptor delegate interfaces and classes at the end declare no members and only set up the
 * inheritance between descriptor kinds.
 */
namespace IcePack
{
    /// <summary>
    /// Contract implemented by _AdminDelM. Every operation takes an Ice.Context as its last
    /// parameter, and the implementation passes it unchanged to getOutgoing for the request.
    /// </summary>
    public interface _AdminDel : Ice._ObjectDel
    {
        /// <summary>
        /// Sent in Normal mode; DeploymentException is the only user exception that reaches the
        /// caller.
        /// </summary>
        void addApplication(ApplicationDescriptor descriptor, Ice.Context __context);

        /// <summary>
        /// Sent in Normal mode; DeploymentException and ObjectExistsException are the user
        /// exceptions passed through.
        /// </summary>
        void addObject(Ice.ObjectPrx obj, Ice.Context __context);

        /// <summary>
        /// Passes through ObjectExistsException only; any other user exception in the reply arrives
        /// as Ice.UnknownUserException.
        /// </summary>
        void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Context __context);

        /// <summary>
        /// Sent in Normal mode; DeploymentException is the one user exception passed through.
        /// </summary>
        void addServer(ServerDescriptor server, Ice.Context __context);

        /// <summary>
        /// Read-only (Nonmutating) query; AdapterNotExistException and NodeUnreachableException are
        /// passed through.
        /// </summary>
        string getAdapterEndpoints(string id, Ice.Context __context);

        /// <summary>
        /// No user exceptions are declared, so any failed reply surfaces as
        /// Ice.UnknownUserException.
        /// </summary>
        string[] getAllAdapterIds(Ice.Context __context);

        string[] getAllApplicationNames(Ice.Context __context);

        string[] getAllNodeNames(Ice.Context __context);

        /// <summary>
        /// The expr string is sent as is; this method adds no filtering or validation of its own.
        /// </summary>
        ObjectDescriptor[] getAllObjectDescriptors(string expr,
                                                   Ice.Context __context);

        string[] getAllServerNames(Ice.Context __context);

        ApplicationDescriptor getApplicationDescriptor(string name,
                                                       Ice.Context __context);

        /// <summary>
        /// Passes through NodeNotExistException and NodeUnreachableException.
        /// </summary>
        string getNodeHostname(string name, Ice.Context __context);

        ObjectDescriptor getObjectDescriptor(Ice.Identity id,
                                             Ice.Context __context);

        /// <summary>
        /// The result is decoded from a single byte on the wire.
        /// </summary>
        ServerActivation getServerActivation(string name, Ice.Context __context);

        ServerDescriptor getServerDescriptor(string name, Ice.Context __context);

        /// <summary>
        /// Passes through NodeUnreachableException and ServerNotExistException.
        /// </summary>
        int getServerPid(string name, Ice.Context __context);

        ServerState getServerState(string name, Ice.Context __context);

        Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context);

        /// <summary>
        /// The bool is an ordinary result; only a missing node is reported as an exception.
        /// </summary>
        bool pingNode(string name, Ice.Context __context);

        void removeApplication(string name, Ice.Context __context);

        /// <summary>
        /// The only operation here besides shutdown and shutdownNode that is sent in Idempotent
        /// mode.
        /// </summary>
        void removeNode(string name, Ice.Context __context);

        void removeObject(Ice.Identity id, Ice.Context __context);

        void removeServer(string name, Ice.Context __context);

        /// <summary>
        /// Passes through BadSignalException, NodeUnreachableException and ServerNotExistException.
        /// </summary>
        void sendSignal(string name, string signal, Ice.Context __context);

        /// <summary>
        /// The mode is sent as one byte, the same encoding getServerActivation reads back.
        /// </summary>
        void setServerActivation(string name, ServerActivation mode,
                                 Ice.Context __context);

        void shutdown(Ice.Context __context);

        void shutdownNode(string name, Ice.Context __context);

        bool startServer(string name, Ice.Context __context);

        void stopServer(string name, Ice.Context __context);

        void updateApplication(ApplicationDescriptor descriptor,
                               Ice.Context __context);

        void updateServer(ServerDescriptor server, Ice.Context __context);

        /// <summary>
        /// The arguments are written in the order name, message, fd.
        /// </summary>
        void writeMessage(string name, string message, int fd,
                          Ice.Context __context);
    }

    /// <summary>
    /// Sealed delegate built on Ice._ObjectDelM, which supplies getOutgoing, reclaimOutgoing and
    /// __compress. It keeps no state of its own, so each call works only with the Outgoing it
    /// borrows for that call.
    /// </summary>
    public sealed class _AdminDelM : Ice._ObjectDelM, _AdminDel
    {

        public void addApplication(ApplicationDescriptor descriptor,
                                   Ice.Context __context)
        {
            // Normal mode marks the call as one that changes state, so the runtime does not treat
            // it as safely repeatable. __compress is the compression setting taken from the base
            // delegate.
            IceInternal.Outgoing __og = getOutgoing("addApplication",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            // The try/finally makes reclaimOutgoing run on every exit, including the rethrown user
            // exceptions and the UnknownUserException below.
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                // A local failure while writing arguments is handed to __og.abort rather than
                // thrown straight from this method.
                try
                {
                    // writeObject puts the descriptor into the request as a class instance. The
                    // following writePendingObjects writes out the queued instances; without it
                    // the request would lack the descriptor's data.
                    __os.writeObject(descriptor);
                    __os.writePendingObjects();
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                // The input stream is fetched before invoke. After invoke it holds either the
                // result or the encoded user exception.
                IceInternal.BasicStream __is = __og.istr();
                // A false return means the server replied with a user exception instead of a
                // normal result.
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        // Decodes the exception from the reply and throws it, so exactly one of
                        // the catches below handles it unless it is not a user exception at all.
                        __is.throwException();
                    }
                    catch (DeploymentException)
                    {
                        // DeploymentException is declared for this operation, so it reaches the
                        // caller unchanged.
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    // Reached only after the empty Ice.UserException catch has swallowed an
                    // undeclared user exception. Callers therefore see either a declared exception
                    // or UnknownUserException, while non-user exceptions from throwException
                    // propagate directly.
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                // Returns the borrowed Outgoing to the base delegate whatever the outcome.
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Sends the proxy as the only argument. There is no return value, so a successful invoke
        /// ends the call.
        /// </summary>
        public void addObject(Ice.ObjectPrx obj, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("addObject",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // A proxy goes through writeProxy rather than writeObject, so no
                    // writePendingObjects step is needed.
                    __os.writeProxy(obj);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (DeploymentException)
                    {
                        // The declared catches sit ahead of the general Ice.UserException catch so
                        // that they are matched first.
                        throw;
                    }
                    catch (ObjectExistsException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    // Undeclared user exceptions end up here once the general catch above has
                    // swallowed them.
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Same as addObject but also sends a type string after the proxy. The write order must
        /// match the order in which the server reads the arguments.
        /// </summary>
        public void addObjectWithType(Ice.ObjectPrx obj, string type,
                                      Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("addObjectWithType",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The proxy must come first and the type second.
                    __os.writeProxy(obj);
                    __os.writeString(type);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (ObjectExistsException)
                    {
                        // ObjectExistsException is rethrown; a DeploymentException in this reply
                        // falls into the general catch and becomes UnknownUserException.
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Same sequence as addApplication, applied to a ServerDescriptor.
        /// </summary>
        public void addServer(ServerDescriptor server, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("addServer",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The descriptor is a class instance, so writePendingObjects must follow
                    // writeObject for its data to be sent.
                    __os.writeObject(server);
                    __os.writePendingObjects();
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (DeploymentException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Nonmutating mode marks the call as read-only, which lets the runtime treat it
        /// differently from Normal calls when deciding about retries.
        /// </summary>
        public string getAdapterEndpoints(string id, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getAdapterEndpoints",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The adapter id is the only argument.
                    __os.writeString(id);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        // Two user exceptions are declared here, and each has its own rethrowing
                        // catch.
                        __is.throwException();
                    }
                    catch (AdapterNotExistException)
                    {
                        throw;
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                // The reply has already arrived at this point. A decoding failure is wrapped in
                // NonRepeatable to mark that the server already handled the request; the proxy
                // decides whether that still allows a retry.
                try
                {
                    // The single string result follows directly in the reply.
                    string __ret = __is.readString();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Takes no arguments, so the output stream is never fetched and invoke follows right after
        /// the input stream is obtained.
        /// </summary>
        public string[] getAllAdapterIds(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getAllAdapterIds",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    // No user exceptions are declared, so the failed reply is not decoded; it is
                    // reported as UnknownUserException straight away.
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The result is a string sequence, read with its size prefix by readStringSeq.
                    string[] __ret = __is.readStringSeq();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Same shape as getAllAdapterIds: no arguments, no declared exceptions, and a string
        /// sequence result.
        /// </summary>
        public string[] getAllApplicationNames(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getAllApplicationNames",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    // Any user exception in the reply becomes UnknownUserException without being
                    // read.
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    string[] __ret = __is.readStringSeq();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Same shape as getAllAdapterIds, applied to node names.
        /// </summary>
        public string[] getAllNodeNames(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getAllNodeNames",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    string[] __ret = __is.readStringSeq();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Sends a string expression and reads back a sequence of ObjectDescriptor values. No user
        /// exceptions are declared.
        /// </summary>
        public ObjectDescriptor[] getAllObjectDescriptors(string expr,
                                                          Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getAllObjectDescriptors",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(expr);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    // A failed reply is not decoded, since no user exceptions are declared.
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    ObjectDescriptor[] __ret;
                    // The element count comes first on the wire; startSeq and endSeq bracket the
                    // elements and both receive that count.
                    int szx__ret = __is.readSize();
                    __is.startSeq(szx__ret, 4);
                    // The array length equals the decoded count, so a count of 0 yields an empty
                    // array and the loop below never runs.
                    __ret = new ObjectDescriptor[szx__ret];
                    // For a count of 3 the loop decodes slots 0, 1 and 2 in turn, calling checkSeq
                    // and endElement after each element so the stream's sequence tracking stays in
                    // step.
                    for (int ix__ret = 0; ix__ret < szx__ret; ix__ret++)
                    {
                        // Each element is decoded straight into its array slot by the element's
                        // own __read.
                        __ret[ix__ret].__read(__is);
                        __is.checkSeq();
                        __is.endElement();
                    }
                    // Closes the sequence started above, using the same count.
                    __is.endSeq(szx__ret);
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Same shape as getAllAdapterIds, applied to server names.
        /// </summary>
        public string[] getAllServerNames(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getAllServerNames",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    string[] __ret = __is.readStringSeq();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Sends the application name and receives the descriptor as a class instance;
        /// ApplicationNotExistException is passed through.
        /// </summary>
        public ApplicationDescriptor getApplicationDescriptor(string name,
                                                              Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getApplicationDescriptor",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (ApplicationNotExistException)
                    {
                        // ApplicationNotExistException is the only declared exception here.
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    ApplicationDescriptor __ret;
                    // Class instances are not returned directly. readObject registers this
                    // patcher, and the patcher is given the decoded instance once pending objects
                    // are read.
                    IceInternal.ParamPatcher __patcher__ret = 
                       new IceInternal.ParamPatcher(typeof(ApplicationDescriptor));
                    __is.readObject(__patcher__ret);
                    // Must run before the patcher's value is used, because the instance is only
                    // decoded and handed to the patcher here.
                    __is.readPendingObjects();
                    // The patcher was created for ApplicationDescriptor, so its value is cast back
                    // to that type.
                    __ret = (ApplicationDescriptor)__patcher__ret.value;
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Sends the node name and returns the host name string from the reply.
        /// </summary>
        public string getNodeHostname(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getNodeHostname",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeNotExistException)
                    {
                        // A missing node and an unreachable node are both passed through as
                        // distinct exceptions.
                        throw;
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // Read only after a successful invoke, so the stream holds the result rather
                    // than an exception.
                    string __ret = __is.readString();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Looks up a descriptor by Ice.Identity; ObjectNotExistException is passed through.
        /// </summary>
        public ObjectDescriptor getObjectDescriptor(Ice.Identity id,
                                                    Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getObjectDescriptor",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The identity writes itself to the stream with its own __write method.
                    id.__write(__os);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (ObjectNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The result is created first and then filled by __read, unlike the class
                    // descriptors, which go through a ParamPatcher.
                    ObjectDescriptor __ret = new ObjectDescriptor();
                    __ret.__read(__is);
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Returns the server's activation mode; NodeUnreachableException and
        /// ServerNotExistException are passed through.
        /// </summary>
        public ServerActivation getServerActivation(string name,
                                                    Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getServerActivation",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The byte is cast to the enum without a range check here, so a byte that
                    // matches no named member still yields a ServerActivation value.
                    ServerActivation __ret = (IcePack.ServerActivation)__is.readByte();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Same patcher-based decoding as getApplicationDescriptor, applied to a ServerDescriptor.
        /// </summary>
        public ServerDescriptor getServerDescriptor(string name,
                                                    Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getServerDescriptor",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    ServerDescriptor __ret;
                    IceInternal.ParamPatcher __patcher__ret = 
                       new IceInternal.ParamPatcher(typeof(ServerDescriptor));
                    // readObject only registers the patcher; the descriptor is filled in by
                    // readPendingObjects on the next line.
                    __is.readObject(__patcher__ret);
                    __is.readPendingObjects();
                    // The cast is valid only after readPendingObjects has run.
                    __ret = (ServerDescriptor)__patcher__ret.value;
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Returns the server's process id as a plain int from the reply.
        /// </summary>
        public int getServerPid(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getServerPid",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The reply carries a single int with no further decoding.
                    int __ret = __is.readInt();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Returns the server state decoded from a single byte.
        /// </summary>
        public ServerState getServerState(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getServerState",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // As with ServerActivation, the byte is cast directly, so out-of-range values
                    // become unnamed enum values.
                    ServerState __ret = (IcePack.ServerState)__is.readByte();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Takes no arguments and declares no user exceptions; the result is a dictionary.
        /// </summary>
        public Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("getSliceChecksums",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // Ice.SliceChecksumDictHelper decodes the whole dictionary from the reply
                    // stream.
                    Ice.SliceChecksumDict __ret = Ice.SliceChecksumDictHelper.read(__is);
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Sends the node name and returns a bool; only NodeNotExistException is passed through.
        /// </summary>
        public bool pingNode(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("pingNode",
                                                    Ice.OperationMode.Nonmutating,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The bool is read only after a successful invoke.
                    bool __ret = __is.readBool();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Normal-mode removal by name; ApplicationNotExistException is passed through, and there
        /// is no result to read.
        /// </summary>
        public void removeApplication(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("removeApplication",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (ApplicationNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Idempotent mode tells the runtime that repeating the call has the same effect as making
        /// it once, which the Normal-mode remove operations do not claim.
        /// </summary>
        public void removeNode(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("removeNode",
                                                    Ice.OperationMode.Idempotent,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Removes by Ice.Identity, written with its own __write as in getObjectDescriptor.
        /// </summary>
        public void removeObject(Ice.Identity id, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("removeObject",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    id.__write(__os);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (ObjectNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Normal-mode removal of a server by name; DeploymentException and ServerNotExistException
        /// are passed through.
        /// </summary>
        public void removeServer(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("removeServer",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (DeploymentException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Sends the server name followed by the signal string; three user exceptions are passed
        /// through.
        /// </summary>
        public void sendSignal(string name, string signal, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("sendSignal",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The name must be written before the signal to match the server's reading
                    // order.
                    __os.writeString(name);
                    __os.writeString(signal);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (BadSignalException)
                    {
                        throw;
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Sets the activation mode of a named server; the reply carries no result.
        /// </summary>
        public void setServerActivation(string name, ServerActivation mode,
                                        Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("setServerActivation",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                    // The enum is narrowed to a byte, matching how getServerActivation reads it
                    // back.
                    __os.writeByte((byte)mode);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Has no arguments and no result, so neither stream is used; only the outcome of invoke
        /// matters.
        /// </summary>
        public void shutdown(Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("shutdown",
                                                    Ice.OperationMode.Idempotent,
                                                    __context, __compress);
            try
            {
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    // No user exceptions are declared, so a failed reply becomes
                    // UnknownUserException without being decoded.
                    throw new Ice.UnknownUserException();
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Idempotent shutdown of a named node; NodeNotExistException and NodeUnreachableException
        /// are passed through.
        /// </summary>
        public void shutdownNode(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("shutdownNode",
                                                    Ice.OperationMode.Idempotent,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeNotExistException)
                    {
                        throw;
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Sent in Normal mode because starting a server changes state; the bool result is read
        /// only on success.
        /// </summary>
        public bool startServer(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("startServer",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
                    {
                    }
                    throw new Ice.UnknownUserException();
                }
                try
                {
                    // The bool comes straight from the reply and is returned unchanged.
                    bool __ret = __is.readBool();
                    return __ret;
                }
                catch (Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
            }
            finally
            {
                reclaimOutgoing(__og);
            }
        }

        /// <summary>
        /// Stops a server by name; the reply carries no result, only a possible
        /// NodeUnreachableException or ServerNotExistException.
        /// </summary>
        public void stopServer(string name, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("stopServer",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Same marshaling as addApplication, including the writeObject and writePendingObjects
        /// pair.
        /// </summary>
        public void updateApplication(ApplicationDescriptor descriptor,
                                      Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("updateApplication",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // The descriptor's instance data is written by the following
                    // writePendingObjects call.
                    __os.writeObject(descriptor);
                    __os.writePendingObjects();
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (DeploymentException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Same as addServer but also passes through ServerNotExistException.
        /// </summary>
        public void updateServer(ServerDescriptor server, Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("updateServer",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    // As in addServer, writePendingObjects is needed after writeObject to send the
                    // descriptor's data.
                    __os.writeObject(server);
                    __os.writePendingObjects();
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (DeploymentException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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

        /// <summary>
        /// Sends the server name, the message text and an int labelled fd; there is no result.
        /// </summary>
        public void writeMessage(string name, string message, int fd,
                                 Ice.Context __context)
        {
            IceInternal.Outgoing __og = getOutgoing("writeMessage",
                                                    Ice.OperationMode.Normal,
                                                    __context, __compress);
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                try
                {
                    __os.writeString(name);
                    __os.writeString(message);
                    // The int is written last, after both strings.
                    __os.writeInt(fd);
                }
                catch (Ice.LocalException __ex)
                {
                    __og.abort(__ex);
                }
                IceInternal.BasicStream __is = __og.istr();
                bool __ok = __og.invoke();
                if (!__ok)
                {
                    try
                    {
                        __is.throwException();
                    }
                    catch (NodeUnreachableException)
                    {
                        throw;
                    }
                    catch (ServerNotExistException)
                    {
                        throw;
                    }
                    catch (Ice.UserException)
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
    }

    /// <summary>
    /// Delegate interface for the base component descriptor; it adds no operations to
    /// Ice._ObjectDel.
    /// </summary>
    public interface _ComponentDescriptorDel : Ice._ObjectDel
    {}

    /// <summary>
    /// Empty sealed class that pairs Ice._ObjectDelD with _ComponentDescriptorDel and adds no
    /// members.
    /// </summary>
    public sealed class _ComponentDescriptorDelD : Ice._ObjectDelD,
      _ComponentDescriptorDel
    {}

    /// <summary>
    /// Extends the component delegate interface, so a server descriptor delegate is also a
    /// component descriptor delegate.
    /// </summary>
    public interface _ServerDescriptorDel : _ComponentDescriptorDel
    {}

    /// <summary>
    /// Empty sealed class combining Ice._ObjectDelD with _ServerDescriptorDel.
    /// </summary>
    public sealed class _ServerDescriptorDelD : Ice._ObjectDelD,
      _ServerDescriptorDel
    {}

    /// <summary>
    /// Places the Java server descriptor delegate under the server descriptor delegate.
    /// </summary>
    public interface _JavaServerDescriptorDel : _ServerDescriptorDel
    {}

    /// <summary>
    /// Empty sealed class combining Ice._ObjectDelD with _JavaServerDescriptorDel.
    /// </summary>
    public sealed class _JavaServerDescriptorDelD : Ice._ObjectDelD,
      _JavaServerDescriptorDel
    {}

    /// <summary>
    /// A service descriptor delegate extends the component delegate directly, not the server one.
    /// </summary>
    public interface _ServiceDescriptorDel : _ComponentDescriptorDel
    {}

    /// <summary>
    /// Empty sealed class combining Ice._ObjectDelD with _ServiceDescriptorDel.
    /// </summary>
    public sealed class _ServiceDescriptorDelD : Ice._ObjectDelD,
      _ServiceDescriptorDel
    {}

    /// <summary>
    /// The C++ IceBox descriptor delegate extends the server descriptor delegate.
    /// </summary>
    public interface _CppIceBoxDescriptorDel : _ServerDescriptorDel
    {}

    /// <summary>
    /// Empty sealed class combining Ice._ObjectDelD with _CppIceBoxDescriptorDel.
    /// </summary>
    public sealed class _CppIceBoxDescriptorDelD : Ice._ObjectDelD,
      _CppIceBoxDescriptorDel
    {}

    /// <summary>
    /// The Java IceBox descriptor delegate extends the Java server delegate, so it is also a server
    /// and component delegate.
    /// </summary>
    public interface _JavaIceBoxDescriptorDel : _JavaServerDescriptorDel
    {}

    /// <summary>
    /// Empty sealed class combining Ice._ObjectDelD with _JavaIceBoxDescriptorDel.
    /// </summary>
    public sealed class _JavaIceBoxDescriptorDelD : Ice._ObjectDelD,
      _JavaIceBoxDescriptorDel
    {}

    /// <summary>
    /// The application descriptor delegate sits directly under Ice._ObjectDel, outside the
    /// component hierarchy.
    /// </summary>
    public interface _ApplicationDescriptorDel : Ice._ObjectDel
    {}

    /// <summary>
    /// Empty sealed class combining Ice._ObjectDelD with _ApplicationDescriptorDel.
    /// </summary>
    public sealed class _ApplicationDescriptorDelD : Ice._ObjectDelD,
      _ApplicationDescriptorDel
    {}
}
