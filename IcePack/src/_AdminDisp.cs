/*
 * Turns incoming requests for the administrative interface into calls on a servant, and turns the
 * results back into reply data. __dispatch looks up the operation name in the static __all table,
 * and the index it finds picks one static ___ helper. Each helper reads its arguments from the
 * request's input stream in declared order, calls the servant's abstract method with the request's
 * Ice.Current, and writes either the return value or one of its declared user exceptions to the
 * output stream. The overloads without a Current forward to the same abstract methods with
 * defaultCurrent, and ice_isA, ice_ids and ice_id answer type queries from the static __ids table.
 * Both tables are shared by every instance, and their order is load-bearing.
 */
namespace IcePack
{

using System;
using System.Collections;

/// <summary>
/// Abstract servant base. A concrete servant overrides only the abstract methods that take
/// Ice.Current, while request decoding, reply encoding and type queries are handled here. Only the
/// exception types named in each helper's catch clauses are turned into user-exception replies; any
/// other exception leaves the helper unhandled.
/// </summary>
public abstract class _AdminDisp : Ice.ObjectImpl, Admin, _AdminOperations, _AdminOperationsNC
{
    /// <summary>
    /// Type ids reported by ice_ids and checked by ice_isA. The array must stay sorted under the
    /// invariant comparer because ice_isA uses a binary search on it outside Mono, and ice_staticId
    /// reads index 1, so "::IcePack::Admin" has to stay second.
    /// </summary>
    new public static string[] __ids =
    {
        "::Ice::Object",
        "::IcePack::Admin"
    };

    /// <summary>
    /// Each abstract method receives the request's Current when reached through __dispatch, or
    /// defaultCurrent when reached through the matching overload below. The catch clauses in its
    /// ___ helper fix which exceptions reach the caller as user exceptions.
    /// </summary>
    public abstract void addApplication(ApplicationDescriptor descriptor, Ice.Current __current);
    public abstract void updateApplication(ApplicationDescriptor descriptor, Ice.Current __current);
    public abstract string[] getAllApplicationNames(Ice.Current __current);
    public abstract void removeApplication(string name, Ice.Current __current);
    public abstract ApplicationDescriptor getApplicationDescriptor(string name, Ice.Current __current);
    public abstract void addServer(ServerDescriptor server, Ice.Current __current);
    public abstract void updateServer(ServerDescriptor server, Ice.Current __current);
    public abstract void removeServer(string name, Ice.Current __current);
    public abstract ServerDescriptor getServerDescriptor(string name, Ice.Current __current);
    public abstract ServerState getServerState(string name, Ice.Current __current);
    public abstract int getServerPid(string name, Ice.Current __current);
    public abstract ServerActivation getServerActivation(string name, Ice.Current __current);
    public abstract void setServerActivation(string name, ServerActivation mode, Ice.Current __current);
    public abstract bool startServer(string name, Ice.Current __current);
    public abstract void stopServer(string name, Ice.Current __current);
    public abstract void sendSignal(string name, string signal, Ice.Current __current);
    public abstract void writeMessage(string name, string message, int fd, Ice.Current __current);
    public abstract string[] getAllServerNames(Ice.Current __current);
    public abstract string getAdapterEndpoints(string id, Ice.Current __current);
    public abstract string[] getAllAdapterIds(Ice.Current __current);
    public abstract void addObject(Ice.ObjectPrx obj, Ice.Current __current);
    public abstract void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Current __current);
    public abstract void removeObject(Ice.Identity id, Ice.Current __current);
    public abstract ObjectDescriptor getObjectDescriptor(Ice.Identity id, Ice.Current __current);
    public abstract ObjectDescriptor[] getAllObjectDescriptors(string expr, Ice.Current __current);
    public abstract bool pingNode(string name, Ice.Current __current);
    public abstract void shutdownNode(string name, Ice.Current __current);
    public abstract void removeNode(string name, Ice.Current __current);
    public abstract string getNodeHostname(string name, Ice.Current __current);
    public abstract string[] getAllNodeNames(Ice.Current __current);
    public abstract void shutdown(Ice.Current __current);
    public abstract Ice.SliceChecksumDict getSliceChecksums(Ice.Current __current);

    /// <summary>
    /// From here on, the overloads pass the inherited defaultCurrent. The servant therefore
    /// receives a default Current rather than data from an actual request, and its result or
    /// exception goes straight back to the local caller with no encoding.
    /// </summary>
    public void addApplication(ApplicationDescriptor descriptor)
    {
        addApplication(descriptor, defaultCurrent);
    }
    public void updateApplication(ApplicationDescriptor descriptor)
    {
        updateApplication(descriptor, defaultCurrent);
    }
    public string[] getAllApplicationNames()
    {
        return getAllApplicationNames(defaultCurrent);
    }
    public void removeApplication(string name)
    {
        removeApplication(name, defaultCurrent);
    }
    public ApplicationDescriptor getApplicationDescriptor(string name)
    {
        return getApplicationDescriptor(name, defaultCurrent);
    }
    public void addServer(ServerDescriptor server)
    {
        addServer(server, defaultCurrent);
    }
    public void updateServer(ServerDescriptor server)
    {
        updateServer(server, defaultCurrent);
    }
    public void removeServer(string name)
    {
        removeServer(name, defaultCurrent);
    }
    public ServerDescriptor getServerDescriptor(string name)
    {
        return getServerDescriptor(name, defaultCurrent);
    }
    public ServerState getServerState(string name)
    {
        return getServerState(name, defaultCurrent);
    }
    public int getServerPid(string name)
    {
        return getServerPid(name, defaultCurrent);
    }
    public ServerActivation getServerActivation(string name)
    {
        return getServerActivation(name, defaultCurrent);
    }
    public void setServerActivation(string name, ServerActivation mode)
    {
        setServerActivation(name, mode, defaultCurrent);
    }
    public bool startServer(string name)
    {
        return startServer(name, defaultCurrent);
    }
    public void stopServer(string name)
    {
        stopServer(name, defaultCurrent);
    }
    public void sendSignal(string name, string signal)
    {
        sendSignal(name, signal, defaultCurrent);
    }
    public void writeMessage(string name, string message, int fd)
    {
        writeMessage(name, message, fd, defaultCurrent);
    }
    public string[] getAllServerNames()
    {
        return getAllServerNames(defaultCurrent);
    }
    public string getAdapterEndpoints(string id)
    {
        return getAdapterEndpoints(id, defaultCurrent);
    }
    public string[] getAllAdapterIds()
    {
        return getAllAdapterIds(defaultCurrent);
    }
    public void addObject(Ice.ObjectPrx obj)
    {
        addObject(obj, defaultCurrent);
    }
    public void addObjectWithType(Ice.ObjectPrx obj, string type)
    {
        addObjectWithType(obj, type, defaultCurrent);
    }
    public void removeObject(Ice.Identity id)
    {
        removeObject(id, defaultCurrent);
    }
    public ObjectDescriptor getObjectDescriptor(Ice.Identity id)
    {
        return getObjectDescriptor(id, defaultCurrent);
    }
    public ObjectDescriptor[] getAllObjectDescriptors(string expr)
    {
        return getAllObjectDescriptors(expr, defaultCurrent);
    }
    public bool pingNode(string name)
    {
        return pingNode(name, defaultCurrent);
    }
    public void shutdownNode(string name)
    {
        shutdownNode(name, defaultCurrent);
    }
    public void removeNode(string name)
    {
        removeNode(name, defaultCurrent);
    }
    public string getNodeHostname(string name)
    {
        return getNodeHostname(name, defaultCurrent);
    }
    public string[] getAllNodeNames()
    {
        return getAllNodeNames(defaultCurrent);
    }
    public void shutdown()
    {
        shutdown(defaultCurrent);
    }
    public Ice.SliceChecksumDict getSliceChecksums()
    {
        return getSliceChecksums(defaultCurrent);
    }

    /// <summary>
    /// Answers whether s exactly matches one of this type's ids. On Mono it uses a linear scan with
    /// string equality, and elsewhere a binary search. Example: "::IcePack::Admin" is found at
    /// index 1 and gives true, while "::Ice::Locator" matches neither entry and gives false.
    /// </summary>
    public override bool ice_isA(string s)
    {
        if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
        {
            int i = 0;
            while(i < __ids.Length)
            {
                if(__ids[i] == s)
                {
                    break;
                }
                ++i;
            }

            // Running off the end of the array means no entry matched. Setting i to -1 makes the i
            // >= 0 test below fail.
            if(i == __ids.Length)
            {
                i = -1;
            }

            return i >= 0;
        }
        else
        {
            // BinarySearch returns a negative number, the bitwise complement of the insertion
            // point, when s is absent. Only a real match gives zero or more.
            return Array.BinarySearch(__ids, s, Comparer.DefaultInvariant) >= 0;
        }
    }

    /// <summary>
    /// Performs the same lookup as the overload above; __current is not consulted.
    /// </summary>
    public override bool ice_isA(string s, Ice.Current __current)
    {
        if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
        {
            int i = 0;
            while(i < __ids.Length)
            {
                if(__ids[i] == s)
                {
                    break;
                }
                ++i;
            }

            if(i == __ids.Length)
            {
                i = -1;
            }

            return i >= 0;
        }
        else
        {
            return Array.BinarySearch(__ids, s, Comparer.DefaultInvariant) >= 0;
        }
    }

    /// <summary>
    /// Returns the shared static array itself, not a copy. Callers must leave it unchanged, or
    /// ice_isA and ice_staticId would see the change.
    /// </summary>
    public override string[] ice_ids()
    {
        return __ids;
    }

    public override string[] ice_ids(Ice.Current __current)
    {
        return __ids;
    }

    /// <summary>
    /// Both ice_id overloads ignore their arguments and return the static id. A subclass therefore
    /// reports "::IcePack::Admin" unless it overrides them.
    /// </summary>
    public override string ice_id()
    {
        return ice_staticId();
    }

    public override string ice_id(Ice.Current __current)
    {
        return ice_staticId();
    }

    /// <summary>
    /// Static, so it can be read without an instance. Its result follows whatever sits at index 1
    /// of __ids.
    /// </summary>
    public static new string ice_staticId()
    {
        return __ids[1];
    }

    /// <summary>
    /// Reads the application descriptor as a class instance through a ParamPatcher, then calls
    /// readPendingObjects before casting the patcher's value. A DeploymentException from the
    /// servant becomes a user-exception reply. Reads happen before the try block, so a decoding
    /// failure is not caught here.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___addApplication(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        IceInternal.ParamPatcher ___descriptor = new IceInternal.ParamPatcher(typeof(ApplicationDescriptor));
        __is.readObject(___descriptor);
        // Finishes the class instances read so far. The patcher's value is used only after this
        // call, in the cast below.
        __is.readPendingObjects();
        try
        {
            __obj.addApplication((ApplicationDescriptor)___descriptor.value, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(DeploymentException __ex)
        {
            // Every catch in this class follows this pattern: write the exception to the reply
            // stream, then return DispatchUserException. The status and the stream contents must
            // agree.
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Decodes the same way as ___addApplication. Again, only DeploymentException is reported as a
    /// user exception.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___updateApplication(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        IceInternal.ParamPatcher ___descriptor = new IceInternal.ParamPatcher(typeof(ApplicationDescriptor));
        __is.readObject(___descriptor);
        __is.readPendingObjects();
        try
        {
            __obj.updateApplication((ApplicationDescriptor)___descriptor.value, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(DeploymentException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Takes no arguments, so the input stream is never fetched. No exception is caught, and the
    /// servant's array is written as a string sequence.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getAllApplicationNames(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __os = __inS.ostr();
        string[] __ret = __obj.getAllApplicationNames(__current);
        // A null result is left to writeStringSeq; this helper does not handle it.
        __os.writeStringSeq(__ret);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Reads one string, the application name. Only ApplicationNotExistException is reported, and
    /// on success the reply carries no body.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___removeApplication(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        // Values are read in the order the caller wrote them. Every helper with several arguments
        // depends on this order.
        name_ = __is.readString();
        try
        {
            __obj.removeApplication(name_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(ApplicationNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Writes the returned descriptor as a class instance, then calls writePendingObjects. That
    /// call must follow writeObject so the instance data is placed in the reply before DispatchOK
    /// is returned.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getApplicationDescriptor(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            ApplicationDescriptor __ret = __obj.getApplicationDescriptor(name_, __current);
            __os.writeObject(__ret);
            __os.writePendingObjects();
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(ApplicationNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Mirrors ___addApplication with a ServerDescriptor: patcher read, readPendingObjects, cast,
    /// and only DeploymentException reported.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___addServer(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        IceInternal.ParamPatcher ___server = new IceInternal.ParamPatcher(typeof(ServerDescriptor));
        __is.readObject(___server);
        __is.readPendingObjects();
        try
        {
            __obj.addServer((ServerDescriptor)___server.value, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(DeploymentException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Like ___addServer, but ServerNotExistException is also reported. Both caught types are
    /// written the same way and produce DispatchUserException.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___updateServer(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        IceInternal.ParamPatcher ___server = new IceInternal.ParamPatcher(typeof(ServerDescriptor));
        __is.readObject(___server);
        __is.readPendingObjects();
        try
        {
            __obj.updateServer((ServerDescriptor)___server.value, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(DeploymentException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reads one name. DeploymentException and ServerNotExistException both become user-exception
    /// replies, and success sends an empty reply.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___removeServer(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            __obj.removeServer(name_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(DeploymentException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Follows the same name-in, class-out pattern as ___getApplicationDescriptor, with
    /// ServerNotExistException as the only reported failure.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getServerDescriptor(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            ServerDescriptor __ret = __obj.getServerDescriptor(name_, __current);
            __os.writeObject(__ret);
            __os.writePendingObjects();
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Sends the state enum as a single byte by casting, so the caller decodes the enum's numeric
    /// values. NodeUnreachableException and ServerNotExistException are reported; any other
    /// exception escapes.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getServerState(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            ServerState __ret = __obj.getServerState(name_, __current);
            // Example: a state whose numeric value is 2 goes out as the byte 2. The unchecked cast
            // keeps only the low eight bits of the value.
            __os.writeByte((byte)__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Writes the pid as a 32-bit int. Reports the same two exceptions as ___getServerState.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getServerPid(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            int __ret = __obj.getServerPid(name_, __current);
            __os.writeInt(__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Sends the activation mode as one byte, like ___getServerState, with the same two reported
    /// exceptions.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getServerActivation(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            ServerActivation __ret = __obj.getServerActivation(name_, __current);
            __os.writeByte((byte)__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reads the arguments in declared order, the name string first and then the mode byte.
    /// Swapping the reads would misparse the request.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___setServerActivation(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        ServerActivation mode;
        // The byte is cast straight to ServerActivation with no check in this helper. A value
        // outside the named members reaches the servant as is.
        mode = (ServerActivation)__is.readByte();
        try
        {
            __obj.setServerActivation(name_, mode, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Writes the servant's bool as one boolean in the reply. NodeUnreachableException and
    /// ServerNotExistException are reported as user exceptions.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___startServer(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            bool __ret = __obj.startServer(name_, __current);
            __os.writeBool(__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reports the same exceptions as ___startServer. Nothing is written on success.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___stopServer(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            __obj.stopServer(name_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reads the server name and then the signal string, and passes the signal on unchanged. Three
    /// exceptions are reported: BadSignalException, NodeUnreachableException and
    /// ServerNotExistException.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___sendSignal(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        string signal_;
        signal_ = __is.readString();
        try
        {
            __obj.sendSignal(name_, signal_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(BadSignalException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Decodes name, message and fd in that order. The fd is a plain int passed through without
    /// checking, and NodeUnreachableException and ServerNotExistException are reported.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___writeMessage(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        string message_;
        message_ = __is.readString();
        int fd_;
        fd_ = __is.readInt();
        try
        {
            __obj.writeMessage(name_, message_, fd_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ServerNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Has the same argument-free shape as ___getAllApplicationNames: only the output stream is
    /// used and nothing is caught.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getAllServerNames(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __os = __inS.ostr();
        string[] __ret = __obj.getAllServerNames(__current);
        __os.writeStringSeq(__ret);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Takes an adapter id and returns the endpoints as one string. AdapterNotExistException and
    /// NodeUnreachableException are the reported failures.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getAdapterEndpoints(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string id_;
        id_ = __is.readString();
        try
        {
            string __ret = __obj.getAdapterEndpoints(id_, __current);
            __os.writeString(__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(AdapterNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Writes the servant's id array as a string sequence; nothing is read and nothing is caught.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getAllAdapterIds(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __os = __inS.ostr();
        string[] __ret = __obj.getAllAdapterIds(__current);
        __os.writeStringSeq(__ret);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Decodes the object as a proxy with readProxy. DeploymentException and ObjectExistsException
    /// are reported.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___addObject(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        Ice.ObjectPrx obj_;
        obj_ = __is.readProxy();
        try
        {
            __obj.addObject(obj_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(DeploymentException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(ObjectExistsException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reads the proxy first, then the type string. Only ObjectExistsException is reported here, so
    /// a DeploymentException, which ___addObject does catch, would escape this helper.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___addObjectWithType(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        Ice.ObjectPrx obj_;
        obj_ = __is.readProxy();
        string type_;
        type_ = __is.readString();
        try
        {
            __obj.addObjectWithType(obj_, type_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(ObjectExistsException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Builds an empty Identity and fills it from the stream. Only ObjectNotExistException is
    /// reported.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___removeObject(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        Ice.Identity id_;
        id_ = new Ice.Identity();
        // __read is an instance method that fills the existing Identity, which is why id_ is
        // created first.
        id_.__read(__is);
        try
        {
            __obj.removeObject(id_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(ObjectNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Decodes the Identity the same way as ___removeObject and reports only
    /// ObjectNotExistException.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getObjectDescriptor(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        Ice.Identity id_;
        id_ = new Ice.Identity();
        id_.__read(__is);
        try
        {
            ObjectDescriptor __ret = __obj.getObjectDescriptor(id_, __current);
            // The descriptor is a struct and writes itself straight to the reply.
            __ret.__write(__os);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(ObjectNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Encodes the servant's array by hand as a size followed by the elements. With no catch
    /// clause, every exception from the servant escapes.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getAllObjectDescriptors(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string expr_;
        expr_ = __is.readString();
        ObjectDescriptor[] __ret = __obj.getAllObjectDescriptors(expr_, __current);
        // A null result is written as size 0, so the caller receives an empty sequence and cannot
        // tell null from empty. Example: three descriptors produce writeSize(3) followed by three
        // element writes.
        if(__ret == null)
        {
            __os.writeSize(0);
        }
        else
        {
            // The count is written before the elements. Each element is written in place.
            __os.writeSize(__ret.Length);
            for(int ___i0 = 0; ___i0 < __ret.Length; ___i0++)
            {
                __ret[___i0].__write(__os);
            }
        }
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Writes the servant's bool. NodeNotExistException is the only exception reported here, unlike
    /// ___shutdownNode and ___getNodeHostname, which also report NodeUnreachableException.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___pingNode(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            bool __ret = __obj.pingNode(name_, __current);
            __os.writeBool(__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reports NodeNotExistException and NodeUnreachableException. An empty reply means the servant
    /// returned normally.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___shutdownNode(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            __obj.shutdownNode(name_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Reads the node name and reports only NodeNotExistException.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___removeNode(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            __obj.removeNode(name_, __current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Returns the hostname as one string, with the same two node exceptions as ___shutdownNode.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getNodeHostname(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __is = __inS.istr();
        IceInternal.BasicStream __os = __inS.ostr();
        string name_;
        name_ = __is.readString();
        try
        {
            string __ret = __obj.getNodeHostname(name_, __current);
            __os.writeString(__ret);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        catch(NodeNotExistException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
        catch(NodeUnreachableException __ex)
        {
            __os.writeUserException(__ex);
            return IceInternal.DispatchStatus.DispatchUserException;
        }
    }

    /// <summary>
    /// Has the same output-only shape as the other name-list helpers.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getAllNodeNames(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __os = __inS.ostr();
        string[] __ret = __obj.getAllNodeNames(__current);
        __os.writeStringSeq(__ret);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Touches neither stream, since there are no arguments or results. No exception is caught, so
    /// any failure escapes to the caller of this helper.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___shutdown(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        __obj.shutdown(__current);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Encodes the dictionary result through SliceChecksumDictHelper.write; nothing is read or
    /// caught.
    /// </summary>
    public static IceInternal.DispatchStatus
    ___getSliceChecksums(Admin __obj, IceInternal.Incoming __inS, Ice.Current __current)
    {
        IceInternal.BasicStream __os = __inS.ostr();
        Ice.SliceChecksumDict __ret = __obj.getSliceChecksums(__current);
        Ice.SliceChecksumDictHelper.write(__os, __ret);
        return IceInternal.DispatchStatus.DispatchOK;
    }

    /// <summary>
    /// Operation names indexed by __dispatch. The array must stay sorted under the invariant
    /// comparer because non-Mono runtimes find entries by binary search. Each index must also equal
    /// its case label in the switch below. Adding an operation in the middle shifts every case label
    /// after it.
    /// </summary>
    private static string[] __all =
    {
        "addApplication",
        "addObject",
        "addObjectWithType",
        "addServer",
        "getAdapterEndpoints",
        "getAllAdapterIds",
        "getAllApplicationNames",
        "getAllNodeNames",
        "getAllObjectDescriptors",
        "getAllServerNames",
        "getApplicationDescriptor",
        "getNodeHostname",
        "getObjectDescriptor",
        "getServerActivation",
        "getServerDescriptor",
        "getServerPid",
        "getServerState",
        "getSliceChecksums",
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "pingNode",
        "removeApplication",
        "removeNode",
        "removeObject",
        "removeServer",
        "sendSignal",
        "setServerActivation",
        "shutdown",
        "shutdownNode",
        "startServer",
        "stopServer",
        "updateApplication",
        "updateServer",
        "writeMessage"
    };

    /// <summary>
    /// Maps __current.operation to an index in __all and calls the helper under the matching case.
    /// Example: "getServerPid" is found at index 15, and case 15 calls ___getServerPid. A name
    /// missing from the table returns DispatchOperationNotExist before either stream is used.
    /// </summary>
    public override IceInternal.DispatchStatus
    __dispatch(IceInternal.Incoming __inS, Ice.Current __current)
    {
        int pos;
        // Both branches must produce the same index for a known name. The Mono scan uses string
        // equality and marks no match with -1.
        if(IceInternal.AssemblyUtil._runtime == IceInternal.AssemblyUtil.Runtime.Mono)
        {
            pos = 0;
            while(pos < __all.Length)
            {
                if(__all[pos] == __current.operation)
                {
                    break;
                }
                ++pos;
            }

            if(pos == __all.Length)
            {
                pos = -1;
            }
        }
        else
        {
            // Example: among the 36 names, "ice_ping" lands on 21. A name that would sort before
            // "addApplication" gives the complement of insertion point 0, which is -1.
            pos = Array.BinarySearch(__all, __current.operation, Comparer.DefaultInvariant);
        }
        // Both search paths give a negative pos for an unknown name, and it is reported here
        // before the switch.
        if(pos < 0)
        {
            return IceInternal.DispatchStatus.DispatchOperationNotExist;
        }

        // Indexes 18 to 21 are ice_id, ice_ids, ice_isA and ice_ping, handled by helpers reached
        // through the Ice.ObjectImpl base. Every other index calls a static helper from this
        // class.
        switch(pos)
        {
            case 0:
            {
                return ___addApplication(this, __inS, __current);
            }
            case 1:
            {
                return ___addObject(this, __inS, __current);
            }
            case 2:
            {
                return ___addObjectWithType(this, __inS, __current);
            }
            case 3:
            {
                return ___addServer(this, __inS, __current);
            }
            case 4:
            {
                return ___getAdapterEndpoints(this, __inS, __current);
            }
            case 5:
            {
                return ___getAllAdapterIds(this, __inS, __current);
            }
            case 6:
            {
                return ___getAllApplicationNames(this, __inS, __current);
            }
            case 7:
            {
                return ___getAllNodeNames(this, __inS, __current);
            }
            case 8:
            {
                return ___getAllObjectDescriptors(this, __inS, __current);
            }
            case 9:
            {
                return ___getAllServerNames(this, __inS, __current);
            }
            case 10:
            {
                return ___getApplicationDescriptor(this, __inS, __current);
            }
            case 11:
            {
                return ___getNodeHostname(this, __inS, __current);
            }
            case 12:
            {
                return ___getObjectDescriptor(this, __inS, __current);
            }
            case 13:
            {
                return ___getServerActivation(this, __inS, __current);
            }
            case 14:
            {
                return ___getServerDescriptor(this, __inS, __current);
            }
            case 15:
            {
                return ___getServerPid(this, __inS, __current);
            }
            case 16:
            {
                return ___getServerState(this, __inS, __current);
            }
            case 17:
            {
                return ___getSliceChecksums(this, __inS, __current);
            }
            case 18:
            {
                return ___ice_id(this, __inS, __current);
            }
            case 19:
            {
                return ___ice_ids(this, __inS, __current);
            }
            case 20:
            {
                return ___ice_isA(this, __inS, __current);
            }
            case 21:
            {
                return ___ice_ping(this, __inS, __current);
            }
            case 22:
            {
                return ___pingNode(this, __inS, __current);
            }
            case 23:
            {
                return ___removeApplication(this, __inS, __current);
            }
            case 24:
            {
                return ___removeNode(this, __inS, __current);
            }
            case 25:
            {
                return ___removeObject(this, __inS, __current);
            }
            case 26:
            {
                return ___removeServer(this, __inS, __current);
            }
            case 27:
            {
                return ___sendSignal(this, __inS, __current);
            }
            case 28:
            {
                return ___setServerActivation(this, __inS, __current);
            }
            case 29:
            {
                return ___shutdown(this, __inS, __current);
            }
            case 30:
            {
                return ___shutdownNode(this, __inS, __current);
            }
            case 31:
            {
                return ___startServer(this, __inS, __current);
            }
            case 32:
            {
                return ___stopServer(this, __inS, __current);
            }
            case 33:
            {
                return ___updateApplication(this, __inS, __current);
            }
            case 34:
            {
                return ___updateServer(this, __inS, __current);
            }
            case 35:
            {
                return ___writeMessage(this, __inS, __current);
            }
        }

        // Reached only if pos is a valid index with no case. That cannot happen while __all has 36
        // entries and the switch covers 0 to 35. Debug.Assert acts only in debug builds; a release
        // build falls through to DispatchOperationNotExist.
        System.Diagnostics.Debug.Assert(false);
        return IceInternal.DispatchStatus.DispatchOperationNotExist;
    }
}

}
