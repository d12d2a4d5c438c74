/*
 * Declares the remote administration contract for IcePack in three forms: a client proxy
 * interface, a servant interface whose operations receive an Ice.Current, and a servant interface
 * without it. The operations cover applications, servers, object adapters, registered objects and
 * nodes, plus shutdown and checksum retrieval. Every proxy operation comes as a pair, one plain
 * and one taking an Ice.Context, so a caller can attach key/value context to a single request.
 * Warning 1591, about missing XML documentation on public members, is switched off for the
 * declarations below.
 */
#pragma warning disable 1591
namespace IcePack {
using global::System;
using global::System.Collections;
/// <summary>
/// Extends Ice.ObjectPrx, so an admin proxy also offers the base proxy operations. Within each
/// pair, the two overloads take the same arguments apart from the trailing Ice.Context.
/// </summary>
public interface AdminPrx : Ice.ObjectPrx {
    void addApplication(ApplicationDescriptor descriptor);

    /// <summary>
    /// The Ice.Context overload sends the given dictionary with this one request; the plain
    /// overload above sends none.
    /// </summary>
    void addApplication(ApplicationDescriptor descriptor, Ice.Context __context);

    void updateApplication(ApplicationDescriptor descriptor);

    void updateApplication(ApplicationDescriptor descriptor, Ice.Context __context);

    string[] getAllApplicationNames();

    string[] getAllApplicationNames(Ice.Context __context);

    void removeApplication(string name);

    void removeApplication(string name, Ice.Context __context);

    ApplicationDescriptor getApplicationDescriptor(string name);

    ApplicationDescriptor getApplicationDescriptor(string name, Ice.Context __context);

    /// <summary>
    /// Adding and updating take a whole ServerDescriptor, while removal and every lookup below
    /// identify the server only by its string name.
    /// </summary>
    void addServer(ServerDescriptor server);

    void addServer(ServerDescriptor server, Ice.Context __context);

    void updateServer(ServerDescriptor server);

    void updateServer(ServerDescriptor server, Ice.Context __context);

    void removeServer(string name);

    void removeServer(string name, Ice.Context __context);

    ServerDescriptor getServerDescriptor(string name);

    ServerDescriptor getServerDescriptor(string name, Ice.Context __context);

    /// <summary>
    /// State and activation come back as the ServerState and ServerActivation enums, while the
    /// process id is a plain int.
    /// </summary>
    ServerState getServerState(string name);

    ServerState getServerState(string name, Ice.Context __context);

    int getServerPid(string name);

    int getServerPid(string name, Ice.Context __context);

    ServerActivation getServerActivation(string name);

    ServerActivation getServerActivation(string name, Ice.Context __context);

    /// <summary>
    /// mode is one of the two ServerActivation values, OnDemand or Manual.
    /// </summary>
    void setServerActivation(string name, ServerActivation mode);

    void setServerActivation(string name, ServerActivation mode, Ice.Context __context);

    /// <summary>
    /// startServer returns a bool while stopServer returns void, so only starting reports an
    /// outcome to the caller.
    /// </summary>
    bool startServer(string name);

    bool startServer(string name, Ice.Context __context);

    void stopServer(string name);

    void stopServer(string name, Ice.Context __context);

    void sendSignal(string name, string signal);

    void sendSignal(string name, string signal, Ice.Context __context);

    /// <summary>
    /// The message goes with an integer fd, and sendSignal above passes its signal as a string
    /// rather than a number.
    /// </summary>
    void writeMessage(string name, string message, int fd);

    void writeMessage(string name, string message, int fd, Ice.Context __context);

    string[] getAllServerNames();

    string[] getAllServerNames(Ice.Context __context);

    /// <summary>
    /// Adapters are addressed by a string id, and their endpoints come back as one string rather
    /// than a list.
    /// </summary>
    string getAdapterEndpoints(string id);

    string getAdapterEndpoints(string id, Ice.Context __context);

    string[] getAllAdapterIds();

    string[] getAllAdapterIds(Ice.Context __context);

    /// <summary>
    /// Objects are added as proxies, optionally with an explicit type string, but they are removed
    /// and looked up by Ice.Identity.
    /// </summary>
    void addObject(Ice.ObjectPrx obj);

    void addObject(Ice.ObjectPrx obj, Ice.Context __context);

    void addObjectWithType(Ice.ObjectPrx obj, string type);

    void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Context __context);

    void removeObject(Ice.Identity id);

    void removeObject(Ice.Identity id, Ice.Context __context);

    ObjectDescriptor getObjectDescriptor(Ice.Identity id);

    ObjectDescriptor getObjectDescriptor(Ice.Identity id, Ice.Context __context);

    /// <summary>
    /// Filters by a string expression and returns every match as an array of descriptors.
    /// </summary>
    ObjectDescriptor[] getAllObjectDescriptors(string expr);

    ObjectDescriptor[] getAllObjectDescriptors(string expr, Ice.Context __context);

    /// <summary>
    /// pingNode answers with a bool, unlike the void node operations that follow.
    /// </summary>
    bool pingNode(string name);

    bool pingNode(string name, Ice.Context __context);

    void shutdownNode(string name);

    void shutdownNode(string name, Ice.Context __context);

    void removeNode(string name);

    void removeNode(string name, Ice.Context __context);

    string getNodeHostname(string name);

    string getNodeHostname(string name, Ice.Context __context);

    string[] getAllNodeNames();

    string[] getAllNodeNames(Ice.Context __context);

    /// <summary>
    /// Takes no name, unlike shutdownNode, which targets one node.
    /// </summary>
    void shutdown();

    void shutdown(Ice.Context __context);

    /// <summary>
    /// Returns an Ice.SliceChecksumDict holding checksums of the interface definitions.
    /// </summary>
    Ice.SliceChecksumDict getSliceChecksums();

    Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context);
}
/// <summary>
/// Servant side: each method matches a proxy method of the same name, but its last parameter is the
/// Ice.Current of the dispatch in place of an optional Ice.Context.
/// </summary>
public interface _AdminOperations {
    void addApplication(ApplicationDescriptor descriptor, Ice.Current __current);
    void updateApplication(ApplicationDescriptor descriptor, Ice.Current __current);
    string[] getAllApplicationNames(Ice.Current __current);
    void removeApplication(string name, Ice.Current __current);
    ApplicationDescriptor getApplicationDescriptor(string name, Ice.Current __current);
    void addServer(ServerDescriptor server, Ice.Current __current);
    void updateServer(ServerDescriptor server, Ice.Current __current);
    void removeServer(string name, Ice.Current __current);
    ServerDescriptor getServerDescriptor(string name, Ice.Current __current);
    ServerState getServerState(string name, Ice.Current __current);
    int getServerPid(string name, Ice.Current __current);
    ServerActivation getServerActivation(string name, Ice.Current __current);
    void setServerActivation(string name, ServerActivation mode, Ice.Current __current);
    bool startServer(string name, Ice.Current __current);
    void stopServer(string name, Ice.Current __current);
    void sendSignal(string name, string signal, Ice.Current __current);
    void writeMessage(string name, string message, int fd, Ice.Current __current);
    string[] getAllServerNames(Ice.Current __current);
    string getAdapterEndpoints(string id, Ice.Current __current);
    string[] getAllAdapterIds(Ice.Current __current);
    void addObject(Ice.ObjectPrx obj, Ice.Current __current);
    void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Current __current);
    void removeObject(Ice.Identity id, Ice.Current __current);
    ObjectDescriptor getObjectDescriptor(Ice.Identity id, Ice.Current __current);
    ObjectDescriptor[] getAllObjectDescriptors(string expr, Ice.Current __current);
    bool pingNode(string name, Ice.Current __current);
    void shutdownNode(string name, Ice.Current __current);
    void removeNode(string name, Ice.Current __current);
    string getNodeHostname(string name, Ice.Current __current);
    string[] getAllNodeNames(Ice.Current __current);
    void shutdown(Ice.Current __current);
    Ice.SliceChecksumDict getSliceChecksums(Ice.Current __current);
}
/// <summary>
/// Same operations with no Ice.Current parameter, for calls made directly on a servant object
/// rather than through a dispatch.
/// </summary>
public interface _AdminOperationsNC {
    void addApplication(ApplicationDescriptor descriptor);
    void updateApplication(ApplicationDescriptor descriptor);
    string[] getAllApplicationNames();
    void removeApplication(string name);
    ApplicationDescriptor getApplicationDescriptor(string name);
    void addServer(ServerDescriptor server);
    void updateServer(ServerDescriptor server);
    void removeServer(string name);
    ServerDescriptor getServerDescriptor(string name);
    ServerState getServerState(string name);
    int getServerPid(string name);
    ServerActivation getServerActivation(string name);
    void setServerActivation(string name, ServerActivation mode);
    bool startServer(string name);
    void stopServer(string name);
    void sendSignal(string name, string signal);
    void writeMessage(string name, string message, int fd);
    string[] getAllServerNames();
    string getAdapterEndpoints(string id);
    string[] getAllAdapterIds();
    void addObject(Ice.ObjectPrx obj);
    void addObjectWithType(Ice.ObjectPrx obj, string type);
    void removeObject(Ice.Identity id);
    ObjectDescriptor getObjectDescriptor(Ice.Identity id);
    ObjectDescriptor[] getAllObjectDescriptors(string expr);
    bool pingNode(string name);
    void shutdownNode(string name);
    void removeNode(string name);
    string getNodeHostname(string name);
    string[] getAllNodeNames();
    void shutdown();
    Ice.SliceChecksumDict getSliceChecksums();
}
}
