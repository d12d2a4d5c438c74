/*
 * Declares the administrative operations a caller can invoke: adding, updating, removing and
 * reading application and server descriptors, querying and controlling servers, looking up
 * adapters and registered object proxies, managing nodes, and shutting down or reading Slice
 * checksums.
 */
namespace IcePack
{
using System;

/// <summary>
/// These overloads take no Ice.Current. _AdminDisp implements each one by forwarding to its
/// abstract counterpart with defaultCurrent, so a servant can be called directly without building a
/// Current.
/// </summary>
public interface Admin : Ice.Object, _AdminOperations
{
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
