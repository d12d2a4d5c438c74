// Stand-in for the IcePack registry (its Admin and Query interfaces), which is not in the repo.
// It keeps applications, servers, objects and nodes in memory, persists nothing and launches
// nothing: starting a server only records it as active, with this process's id as its pid;
// sendSignal refuses names other than SIGHUP, SIGINT, SIGQUIT, SIGKILL, SIGUSR1, SIGUSR2, SIGTERM
// and records the server as stopped for all but the two SIGUSR; writeMessage writes to this
// process's stdout (fd 2: stderr). The nodes are the ones that servers name, all played by this
// machine; a node shut down stays unreachable until it is removed. The objects are those added
// through Admin and those of the deployed servers and their IceBox services; the adapters are
// their objects' adapter ids, with the endpoints of their proxies. All name lists are sorted.
// getAllObjectDescriptors matches identity names against an expression where '*' stands for any
// text; the Query lookups by type answer ObjectNotExistException when no object has the type.
// shutdown shuts down the communicator given to the constructor. Serve `query` (its _QueryDisp)
// beside this servant.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using IcePack;

namespace Services
{

public sealed class RegistryI : _AdminDisp
{
    public RegistryI(Ice.Communicator communicator)
    {
        _communicator = communicator;
        query = new RegistryQuery(this);
    }

    /// <summary>
    /// The Query servant over this registry's objects.
    /// </summary>
    public readonly _QueryDisp query;

    public override void addApplication(ApplicationDescriptor descriptor, Ice.Current __current)
    {
        lock(_lock)
        {
            if(_applications.ContainsKey(descriptor.name))
            {
                throw deployment("application `" + descriptor.name + "' already exists");
            }
            deploy(descriptor.servers, descriptor.name, new string[0]);
            _applications[descriptor.name] = descriptor;
        }
    }

    public override void updateApplication(ApplicationDescriptor descriptor, Ice.Current __current)
    {
        lock(_lock)
        {
            ApplicationDescriptor old;
            if(!_applications.TryGetValue(descriptor.name, out old))
            {
                throw deployment("application `" + descriptor.name + "' does not exist");
            }
            deploy(descriptor.servers, descriptor.name, names(old.servers));
            _applications[descriptor.name] = descriptor;
        }
    }

    public override string[] getAllApplicationNames(Ice.Current __current)
    {
        lock(_lock)
        {
            return _applications.Keys.ToArray();
        }
    }

    public override void removeApplication(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            getApplicationDescriptor(name, __current);
            deploy(new ServerDescriptor[0], name, names(_applications[name].servers));
            _applications.Remove(name);
        }
    }

    public override ApplicationDescriptor getApplicationDescriptor(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            ApplicationDescriptor descriptor;
            if(!_applications.TryGetValue(name, out descriptor))
            {
                throw new ApplicationNotExistException();
            }
            return descriptor;
        }
    }

    public override void addServer(ServerDescriptor server, Ice.Current __current)
    {
        lock(_lock)
        {
            deploy(new ServerDescriptor[] { server }, null, new string[0]);
        }
    }

    public override void updateServer(ServerDescriptor server, Ice.Current __current)
    {
        lock(_lock)
        {
            ServerActivation activation = ownServer(server.name).activation;
            deploy(new ServerDescriptor[] { server }, null, new string[] { server.name });
            _servers[server.name].activation = activation;
        }
    }

    public override void removeServer(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            ownServer(name);
            deploy(new ServerDescriptor[0], null, new string[] { name });
        }
    }

    public override ServerDescriptor getServerDescriptor(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            return server(name).descriptor;
        }
    }

    public override ServerState getServerState(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            return reachableServer(name).state;
        }
    }

    public override int getServerPid(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            return reachableServer(name).state == ServerState.Active ? Environment.ProcessId : 0;
        }
    }

    public override ServerActivation getServerActivation(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            return reachableServer(name).activation;
        }
    }

    public override void setServerActivation(string name, ServerActivation mode, Ice.Current __current)
    {
        lock(_lock)
        {
            reachableServer(name).activation = mode;
        }
    }

    public override bool startServer(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            // This answers true whatever the server's state, whereas the IcePack registry's answer
            // tells whether the server really started.
            reachableServer(name).state = ServerState.Active;
            return true;
        }
    }

    public override void stopServer(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            reachableServer(name).state = ServerState.Inactive;
        }
    }

    public override void sendSignal(string name, string signal, Ice.Current __current)
    {
        lock(_lock)
        {
            Server s = reachableServer(name);
            if(Array.IndexOf(_signals, signal) < 0)
            {
                throw new BadSignalException();
            }
            if(signal != "SIGUSR1" && signal != "SIGUSR2")
            {
                s.state = ServerState.Inactive;
            }
        }
    }

    public override void writeMessage(string name, string message, int fd, Ice.Current __current)
    {
        lock(_lock)
        {
            reachableServer(name);
        }
        (fd == 2 ? Console.Error : Console.Out).WriteLine(name + ": " + message);
    }

    public override string[] getAllServerNames(Ice.Current __current)
    {
        lock(_lock)
        {
            return _servers.Keys.ToArray();
        }
    }

    public override string getAdapterEndpoints(string id, Ice.Current __current)
    {
        lock(_lock)
        {
            Entry[] entries = _objects.Values.Where(e => e.descriptor.adapterId == id).ToArray();
            if(entries.Length == 0)
            {
                throw new AdapterNotExistException();
            }
            if(entries.Any(e => e.server != null && !nodeUp(_servers[e.server].descriptor.node)))
            {
                throw new NodeUnreachableException();
            }
            return string.Join(":", entries.Select(e => endpoints(e.descriptor.proxy)).Where(s => s.Length > 0).Distinct());
        }
    }

    public override string[] getAllAdapterIds(Ice.Current __current)
    {
        lock(_lock)
        {
            return _objects.Values.Select(e => e.descriptor.adapterId).Where(a => !string.IsNullOrEmpty(a)).Distinct()
                .OrderBy(a => a, StringComparer.Ordinal).ToArray();
        }
    }

    public override void addObject(Ice.ObjectPrx obj, Ice.Current __current)
    {
        // The object is registered with an empty type and never contacted, whereas the IcePack
        // registry asks the object for its type by calling ice_id on the proxy.
        addObjectWithType(obj, "", __current);
    }

    public override void addObjectWithType(Ice.ObjectPrx obj, string type, Ice.Current __current)
    {
        lock(_lock)
        {
            if(_objects.ContainsKey(obj.ice_getIdentity()))
            {
                throw new ObjectExistsException();
            }
            ObjectDescriptor descriptor = new ObjectDescriptor();
            descriptor.proxy = obj;
            descriptor.type = type;
            descriptor.adapterId = "";
            _objects[obj.ice_getIdentity()] = new Entry(descriptor, null);
        }
    }

    public override void removeObject(Ice.Identity id, Ice.Current __current)
    {
        lock(_lock)
        {
            if(!_objects.Remove(id))
            {
                throw new IcePack.ObjectNotExistException();
            }
        }
    }

    public override ObjectDescriptor getObjectDescriptor(Ice.Identity id, Ice.Current __current)
    {
        lock(_lock)
        {
            return entry(id).descriptor;
        }
    }

    public override ObjectDescriptor[] getAllObjectDescriptors(string expr, Ice.Current __current)
    {
        Regex match = new Regex("^" + Regex.Escape(expr).Replace("\\*", ".*") + "$");
        lock(_lock)
        {
            return sorted(_objects.Values).Where(d => match.IsMatch(d.proxy.ice_getIdentity().name)).ToArray();
        }
    }

    public override bool pingNode(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            return node(name);
        }
    }

    public override void shutdownNode(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            reachableNode(name);
            foreach(Server s in _servers.Values.Where(s => s.descriptor.node == name))
            {
                s.state = ServerState.Inactive;
            }
            _nodes[name] = false;
        }
    }

    public override void removeNode(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            node(name);
            _nodes.Remove(name);
        }
    }

    public override string getNodeHostname(string name, Ice.Current __current)
    {
        lock(_lock)
        {
            reachableNode(name);
        }
        return System.Net.Dns.GetHostName();
    }

    public override string[] getAllNodeNames(Ice.Current __current)
    {
        lock(_lock)
        {
            return _nodes.Keys.ToArray();
        }
    }

    public override void shutdown(Ice.Current __current)
    {
        _communicator.shutdown();
    }

    public override Ice.SliceChecksumDict getSliceChecksums(Ice.Current __current)
    {
        Ice.SliceChecksumDict checksums = new Ice.SliceChecksumDict();
        foreach(string id in ice_ids().Concat(query.ice_ids()).Where(i => i.StartsWith("::IcePack::")))
        {
            // Each value is the MD5 of the type id's own text, not of any Slice definition, so it
            // won't match the checksums the IcePack registry reports for the same ids.
            checksums[id] = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(id))).ToLowerInvariant();
        }
        return checksums;
    }

    //
    // Replaces the servers named in `replaced` (and their objects) by `servers`, which belong to
    // `application` (null for a server added on its own). Nothing changes if a new server or
    // object would clash with one that stays.
    //
    private void deploy(ServerDescriptor[] servers, string application, string[] replaced)
    {
        HashSet<string> serverNames = new HashSet<string>();
        HashSet<Ice.Identity> ids = new HashSet<Ice.Identity>();
        foreach(ServerDescriptor s in servers ?? new ServerDescriptor[0])
        {
            if(!serverNames.Add(s.name) || (_servers.ContainsKey(s.name) && !replaced.Contains(s.name)))
            {
                throw deployment("server `" + s.name + "' already exists");
            }
            foreach(ObjectDescriptor o in objects(s))
            {
                Ice.Identity id = o.proxy.ice_getIdentity();
                Entry e;
                if(!ids.Add(id) || (_objects.TryGetValue(id, out e) && !replaced.Contains(e.server)))
                {
                    throw deployment("object `" + Ice.Util.identityToString(id) + "' already exists");
                }
            }
        }

        foreach(string name in replaced)
        {
            _servers.Remove(name);
            foreach(Ice.Identity id in _objects.Where(p => p.Value.server == name).Select(p => p.Key).ToArray())
            {
                _objects.Remove(id);
            }
        }
        foreach(ServerDescriptor s in servers ?? new ServerDescriptor[0])
        {
            _servers[s.name] = new Server(s, application);
            if(!_nodes.ContainsKey(s.node))
            {
                _nodes[s.node] = true;
            }
            foreach(ObjectDescriptor o in objects(s))
            {
                _objects[o.proxy.ice_getIdentity()] = new Entry(o, s.name);
            }
        }
    }

    // A server's own objects and those of its IceBox services.
    private static IEnumerable<ObjectDescriptor> objects(ServerDescriptor s)
    {
        ServiceDescriptor[] services = s is CppIceBoxDescriptor ? ((CppIceBoxDescriptor)s).services :
                                       s is JavaIceBoxDescriptor ? ((JavaIceBoxDescriptor)s).services : null;
        IEnumerable<ObjectDescriptor> all = s.objects ?? new ObjectDescriptor[0];
        foreach(ServiceDescriptor service in services ?? new ServiceDescriptor[0])
        {
            all = all.Concat(service.objects ?? new ObjectDescriptor[0]);
        }
        return all;
    }

    private static string[] names(ServerDescriptor[] servers)
    {
        return (servers ?? new ServerDescriptor[0]).Select(s => s.name).ToArray();
    }

    private static DeploymentException deployment(string reason)
    {
        DeploymentException ex = new DeploymentException();
        ex.reason = reason;
        return ex;
    }

    // The endpoints of a proxy: what follows its identity in its string form.
    private string endpoints(Ice.ObjectPrx proxy)
    {
        string s = _communicator.proxyToString(proxy);
        int colon = s.IndexOf(':');
        return colon < 0 ? "" : s.Substring(colon + 1);
    }

    private Server server(string name)
    {
        Server s;
        if(!_servers.TryGetValue(name, out s))
        {
            throw new ServerNotExistException();
        }
        return s;
    }

    // A server that updateServer and removeServer may change: added on its own and not running.
    private Server ownServer(string name)
    {
        Server s = server(name);
        if(s.application != null)
        {
            throw deployment("server `" + name + "' belongs to application `" + s.application + "'");
        }
        if(s.state == ServerState.Active)
        {
            throw deployment("server `" + name + "' is active");
        }
        return s;
    }

    private Server reachableServer(string name)
    {
        Server s = server(name);
        if(!nodeUp(s.descriptor.node))
        {
            throw new NodeUnreachableException();
        }
        return s;
    }

    // Whether the node is up; NodeNotExistException when no server ever named it.
    private bool node(string name)
    {
        bool up;
        if(!_nodes.TryGetValue(name, out up))
        {
            throw new NodeNotExistException();
        }
        return up;
    }

    private void reachableNode(string name)
    {
        if(!node(name))
        {
            throw new NodeUnreachableException();
        }
    }

    private bool nodeUp(string name)
    {
        bool up;
        return _nodes.TryGetValue(name, out up) && up;
    }

    private Entry entry(Ice.Identity id)
    {
        Entry e;
        if(!_objects.TryGetValue(id, out e))
        {
            throw new IcePack.ObjectNotExistException();
        }
        return e;
    }

    private static IEnumerable<ObjectDescriptor> sorted(IEnumerable<Entry> entries)
    {
        return entries.Select(e => e.descriptor).OrderBy(d => d.proxy.ice_getIdentity().name, StringComparer.Ordinal)
            .ThenBy(d => d.proxy.ice_getIdentity().category, StringComparer.Ordinal);
    }

    private sealed class Server
    {
        public Server(ServerDescriptor descriptor, string application)
        {
            this.descriptor = descriptor;
            this.application = application;
        }

        public readonly ServerDescriptor descriptor;
        public readonly string application;
        public ServerState state = ServerState.Inactive;
        public ServerActivation activation = ServerActivation.OnDemand;
    }

    private sealed class Entry
    {
        public Entry(ObjectDescriptor descriptor, string server)
        {
            this.descriptor = descriptor;
            this.server = server;
        }

        public readonly ObjectDescriptor descriptor;
        public readonly string server; // null for an object added through Admin
    }

    //
    // Query over the registry's objects.
    //
    private sealed class RegistryQuery : _QueryDisp
    {
        public RegistryQuery(RegistryI registry)
        {
            _registry = registry;
        }

        public override Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Current __current)
        {
            lock(_registry._lock)
            {
                return _registry.entry(id).descriptor.proxy;
            }
        }

        public override Ice.ObjectPrx findObjectByType(string type, Ice.Current __current)
        {
            return findAllObjectsWithType(type, __current)[0];
        }

        public override Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Current __current)
        {
            lock(_registry._lock)
            {
                Ice.ObjectPrx[] found = sorted(_registry._objects.Values).Where(d => d.type == type).Select(d => d.proxy).ToArray();
                if(found.Length == 0)
                {
                    throw new IcePack.ObjectNotExistException();
                }
                return found;
            }
        }

        private readonly RegistryI _registry;
    }

    private static readonly string[] _signals = { "SIGHUP", "SIGINT", "SIGQUIT", "SIGKILL", "SIGUSR1", "SIGUSR2", "SIGTERM" };

    private readonly object _lock = new object();
    private readonly Ice.Communicator _communicator;
    private readonly SortedDictionary<string, ApplicationDescriptor> _applications =
        new SortedDictionary<string, ApplicationDescriptor>(StringComparer.Ordinal);
    private readonly SortedDictionary<string, Server> _servers = new SortedDictionary<string, Server>(StringComparer.Ordinal);
    private readonly Dictionary<Ice.Identity, Entry> _objects = new Dictionary<Ice.Identity, Entry>();
    private readonly SortedDictionary<string, bool> _nodes = new SortedDictionary<string, bool>(StringComparer.Ordinal);
}

}
