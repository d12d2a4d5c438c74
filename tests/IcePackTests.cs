/*
 * Drives the IcePack Admin and Query interfaces of Services.RegistryI through Peers, running most
 * scenarios both over TCP and collocated. The static helpers build descriptors: obj makes an
 * object descriptor whose proxy has one TCP endpoint at the given port, server fills any
 * ServerDescriptor subclass, and app groups servers into an application. No call is made through
 * the described objects' proxies, so nothing has to listen on their ports. The assertions fix what
 * the registry must answer: sorted name lists, DeploymentException reasons word for word, server
 * and node states, and each error as its own exception type.
 */
namespace Tests
{
    using System;
    using IcePack;
    using Xunit;

    public class IcePackTests
    {
        // The stand-in registry served on p's server: its Admin and Query as the caller sees them.
        static AdminPrx start(Peers p, out QueryPrx query)
        {
            // One registry serves both interfaces: its query member goes under IcePack/Query and
            // the registry itself under IcePack/Admin, so Query sees what Admin registers.
            Services.RegistryI registry = new Services.RegistryI(p.server);
            query = QueryPrxHelper.uncheckedCast(p.add(registry.query, "IcePack/Query"));
            // Both casts are unchecked, so start sends no request; the first call through either
            // proxy is the first to reach the server.
            return AdminPrxHelper.uncheckedCast(p.add(registry, "IcePack/Admin"));
        }

        static Ice.Identity id(string name)
        {
            // Parses the string form, so "cat/help" gives category "cat" and name "help", and a
            // name without a slash gets an empty category.
            return Ice.Util.stringToIdentity(name);
        }

        static ObjectDescriptor obj(Peers p, string name, string type, string adapterId, int port)
        {
            ObjectDescriptor o = new ObjectDescriptor();
            o.proxy = p.caller.stringToProxy(name + ":tcp -h 127.0.0.1 -p " + port);
            o.type = type;
            o.adapterId = adapterId;
            return o;
        }

        static T server<T>(string name, string node, params ObjectDescriptor[] objects) where T : ServerDescriptor, new()
        {
            // Being generic with new() lets a test create the exact descriptor subclass whose type
            // it later expects back; objects is the params array, empty when no object is passed.
            T s = new T();
            s.name = name;
            s.node = node;
            s.objects = objects;
            return s;
        }

        static ApplicationDescriptor app(string name, params ServerDescriptor[] servers)
        {
            ApplicationDescriptor a = new ApplicationDescriptor();
            a.name = name;
            a.servers = servers;
            return a;
        }

        [Theory, InlineData(true), InlineData(false)]
        public void ApplicationsAreAddedUpdatedListedAndRemovedWithTheirGraph(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                PropertyDescriptor prop = new PropertyDescriptor();
                prop.name = "Ice.Trace";
                prop.value = "1";
                DbEnvDescriptor db = new DbEnvDescriptor();
                db.name = "db";
                db.dbHome = "/var/db";
                db.properties = new PropertyDescriptor[] { prop };
                ServiceDescriptor svc = new ServiceDescriptor();
                svc.name = "svc";
                svc.objects = new ObjectDescriptor[] { obj(p, "svc-obj", "::Svc", "SvcAdapter", 10001) };
                CppIceBoxDescriptor box = server<CppIceBoxDescriptor>("box", "node1");
                box.services = new ServiceDescriptor[] { svc };
                JavaServerDescriptor java = server<JavaServerDescriptor>("java", "node1", obj(p, "java-obj", "::Java", "JavaAdapter", 10002));
                java.properties = new PropertyDescriptor[] { prop };
                java.dbEnvs = new DbEnvDescriptor[] { db };
                admin.addApplication(app("shop", box, java));
                admin.addApplication(app("bank"));

                // Expected in alphabetical order even though "shop" was added before "bank".
                Assert.Equal(new[] { "bank", "shop" }, admin.getAllApplicationNames());
                ApplicationDescriptor got = admin.getApplicationDescriptor("shop");
                Assert.Equal("shop", got.name);
                // IsType demands the exact class, so the CppIceBoxDescriptor must come back as
                // itself and not as its ServerDescriptor base, in both modes.
                CppIceBoxDescriptor gotBox = Assert.IsType<CppIceBoxDescriptor>(got.servers[0]);
                Assert.Equal("node1", gotBox.node);
                Assert.Equal("svc", gotBox.services[0].name);
                // An object declared in a service inside an IceBox server keeps its proxy, here
                // with identity name "svc-obj".
                Assert.Equal("svc-obj", gotBox.services[0].objects[0].proxy.ice_getIdentity().name);
                JavaServerDescriptor gotJava = Assert.IsType<JavaServerDescriptor>(got.servers[1]);
                Assert.Equal("1", gotJava.properties[0].value);
                Assert.Equal("/var/db", gotJava.dbEnvs[0].dbHome);
                Assert.Equal("Ice.Trace", gotJava.dbEnvs[0].properties[0].name);
                // Servers declared by an application count as registered servers, listed by name
                // in order.
                Assert.Equal(new[] { "box", "java" }, admin.getAllServerNames());
                // The service's object is registered as well, with the type its descriptor gave.
                Assert.Equal("::Svc", admin.getObjectDescriptor(id("svc-obj")).type);

                // Updating replaces the whole server list: box and java go, plain comes in, and
                // the objects those servers declared are no longer found by Query.
                admin.updateApplication(app("shop", server<ServerDescriptor>("plain", "node1")));
                Assert.IsType<ServerDescriptor>(admin.getApplicationDescriptor("shop").servers[0]);
                Assert.Equal(new[] { "plain" }, admin.getAllServerNames());
                Assert.Throws<IcePack.ObjectNotExistException>(() => q.findObjectById(id("svc-obj")));

                admin.removeApplication("shop");
                Assert.Equal(new[] { "bank" }, admin.getAllApplicationNames());
                Assert.Empty(admin.getAllServerNames());
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void ApplicationErrorsReachTheCallerAsTheirOwnTypes(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                admin.addApplication(app("shop", server<ServerDescriptor>("web", "node1", obj(p, "web", "", "", 10001))));
                // Reasons are compared word for word, with the name between a backquote and a
                // quote.
                Assert.Equal("application `shop' already exists", Assert.Throws<DeploymentException>(() => admin.addApplication(app("shop"))).reason);
                // Server names must be unique across applications, so a second application can't
                // declare "web" again.
                Assert.Equal("server `web' already exists", Assert.Throws<DeploymentException>(() => admin.addApplication(app("other", server<ServerDescriptor>("web", "n")))).reason);
                // The object "web" already came from the server web in shop, so a standalone
                // server declaring the same identity is refused.
                Assert.Equal("object `web' already exists", Assert.Throws<DeploymentException>(() => admin.addServer(server<ServerDescriptor>("x", "n", obj(p, "web", "", "", 1)))).reason);
                // A server that came with an application can't be removed on its own.
                Assert.Contains("belongs to application", Assert.Throws<DeploymentException>(() => admin.removeServer("web")).reason);
                // Updating an unknown application raises DeploymentException, while getting or
                // removing one raises ApplicationNotExistException.
                Assert.Throws<DeploymentException>(() => admin.updateApplication(app("none")));
                Assert.Throws<ApplicationNotExistException>(() => admin.getApplicationDescriptor("none"));
                Assert.Throws<ApplicationNotExistException>(() => admin.removeApplication("none"));
                // None of the failed calls changed anything: web is still the only server.
                Assert.Equal(new[] { "web" }, admin.getAllServerNames());
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void ServersAreAddedUpdatedListedAndRemovedKeepingTheirType(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                JavaIceBoxDescriptor box = server<JavaIceBoxDescriptor>("zbox", "node1");
                ServiceDescriptor svc = new ServiceDescriptor();
                svc.name = "svc";
                box.services = new ServiceDescriptor[] { svc };
                admin.addServer(box);
                admin.addServer(server<ServerDescriptor>("abox", "node2"));
                Assert.Equal(new[] { "abox", "zbox" }, admin.getAllServerNames());
                JavaIceBoxDescriptor got = Assert.IsType<JavaIceBoxDescriptor>(admin.getServerDescriptor("zbox"));
                Assert.Equal("svc", got.services[0].name);

                // An update may change both the descriptor's class, here JavaIceBoxDescriptor to
                // JavaServerDescriptor, and the node.
                admin.updateServer(server<JavaServerDescriptor>("zbox", "node3"));
                Assert.Equal("node3", Assert.IsType<JavaServerDescriptor>(admin.getServerDescriptor("zbox")).node);
                admin.startServer("abox");
                // Once started, a server can no longer be updated, and its name still blocks a
                // second addServer.
                Assert.Equal("server `abox' is active", Assert.Throws<DeploymentException>(() => admin.updateServer(server<ServerDescriptor>("abox", "node2"))).reason);
                Assert.Throws<DeploymentException>(() => admin.addServer(server<ServerDescriptor>("abox", "node2")));

                admin.removeServer("zbox");
                Assert.Equal(new[] { "abox" }, admin.getAllServerNames());
                Assert.Throws<ServerNotExistException>(() => admin.getServerDescriptor("zbox"));
                Assert.Throws<ServerNotExistException>(() => admin.updateServer(server<ServerDescriptor>("zbox", "node1")));
                Assert.Throws<ServerNotExistException>(() => admin.removeServer("zbox"));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void ServersAreControlled(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                admin.addServer(server<ServerDescriptor>("web", "node1"));
                // A freshly added server is expected Inactive, with pid 0 and OnDemand activation.
                Assert.Equal(ServerState.Inactive, admin.getServerState("web"));
                Assert.Equal(0, admin.getServerPid("web"));
                Assert.Equal(ServerActivation.OnDemand, admin.getServerActivation("web"));
                admin.setServerActivation("web", ServerActivation.Manual);
                Assert.Equal(ServerActivation.Manual, admin.getServerActivation("web"));

                Assert.True(admin.startServer("web"));
                Assert.Equal(ServerState.Active, admin.getServerState("web"));
                // The pid expected for a started server is this test process's own id.
                Assert.Equal(Environment.ProcessId, admin.getServerPid("web"));
                admin.writeMessage("web", "hello", 1);
                // SIGUSR1 is accepted and leaves the server active, an unknown name raises
                // BadSignalException, and SIGTERM makes it inactive.
                admin.sendSignal("web", "SIGUSR1");
                Assert.Equal(ServerState.Active, admin.getServerState("web"));
                Assert.Throws<BadSignalException>(() => admin.sendSignal("web", "SIGNOPE"));
                admin.sendSignal("web", "SIGTERM");
                Assert.Equal(ServerState.Inactive, admin.getServerState("web"));
                admin.startServer("web");
                admin.stopServer("web");
                Assert.Equal(ServerState.Inactive, admin.getServerState("web"));

                // Each of these calls on an unknown server name raises ServerNotExistException.
                Assert.Throws<ServerNotExistException>(() => admin.getServerState("none"));
                Assert.Throws<ServerNotExistException>(() => admin.startServer("none"));
                Assert.Throws<ServerNotExistException>(() => admin.writeMessage("none", "hello", 2));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void AdaptersComeFromTheObjectsAdapterIdsAndProxies(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                admin.addServer(server<ServerDescriptor>("web", "node1", obj(p, "a", "", "WebAdapter", 10001), obj(p, "b", "", "AuthAdapter", 10002)));
                // Adapter ids come from the objects' adapterId fields, listed in order, so
                // AuthAdapter precedes WebAdapter though it was declared second.
                Assert.Equal(new[] { "AuthAdapter", "WebAdapter" }, admin.getAllAdapterIds());
                Assert.Equal("tcp -h 127.0.0.1 -p 10001", admin.getAdapterEndpoints("WebAdapter"));
                Assert.Throws<AdapterNotExistException>(() => admin.getAdapterEndpoints("None"));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void ObjectsAreAddedFoundListedAndRemoved(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                ObjectDescriptor hello = obj(p, "hello", "::Demo::Hello", "", 10001);
                admin.addObjectWithType(hello.proxy, hello.type);
                // addObject leaves the type empty, while addObjectWithType records the type it is
                // given.
                admin.addObject(obj(p, "cat/help", "", "", 10002).proxy);
                admin.addObject(obj(p, "world", "", "", 10003).proxy);
                // The descriptor returns a proxy equal to the one added, identity and endpoint
                // alike.
                Assert.Equal(hello.proxy, admin.getObjectDescriptor(id("hello")).proxy);
                Assert.Equal("::Demo::Hello", admin.getObjectDescriptor(id("hello")).type);
                Assert.Equal("", admin.getObjectDescriptor(id("cat/help")).type);
                // Results are listed by identity name, and the pattern is matched against the name
                // alone: "hel*" must find help even though its identity has category cat.
                Assert.Equal(new[] { "hello", "help", "world" }, Array.ConvertAll(admin.getAllObjectDescriptors("*"), d => d.proxy.ice_getIdentity().name));
                Assert.Equal(new[] { "hello", "help" }, Array.ConvertAll(admin.getAllObjectDescriptors("hel*"), d => d.proxy.ice_getIdentity().name));
                // A pattern that matches nothing yields an empty array, not an exception.
                Assert.Empty(admin.getAllObjectDescriptors("nothing*"));

                // An identity can be registered only once, whatever type the second attempt gives.
                Assert.Throws<ObjectExistsException>(() => admin.addObject(hello.proxy));
                Assert.Throws<ObjectExistsException>(() => admin.addObjectWithType(hello.proxy, "::Other"));
                admin.removeObject(id("hello"));
                Assert.Throws<IcePack.ObjectNotExistException>(() => admin.getObjectDescriptor(id("hello")));
                Assert.Throws<IcePack.ObjectNotExistException>(() => admin.removeObject(id("hello")));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void QueryFindsObjectsByIdAndType(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                ObjectDescriptor b = obj(p, "b", "::Demo::Hello", "", 10002);
                ObjectDescriptor a = obj(p, "a", "::Demo::Hello", "", 10001);
                admin.addObjectWithType(b.proxy, b.type);
                admin.addApplication(app("demo", server<ServerDescriptor>("web", "node1", a)));
                // Objects from addObjectWithType and from an application's server are found
                // together.
                Assert.Equal(b.proxy, q.findObjectById(id("b")));
                // With two objects of the type, a, first by identity name, is expected though b
                // was registered first; findAllObjectsWithType lists them in the same order.
                Assert.Equal(a.proxy, q.findObjectByType("::Demo::Hello"));
                Assert.Equal(new[] { a.proxy, b.proxy }, q.findAllObjectsWithType("::Demo::Hello"));
                Assert.Throws<IcePack.ObjectNotExistException>(() => q.findObjectById(id("c")));
                Assert.Throws<IcePack.ObjectNotExistException>(() => q.findObjectByType("::None"));
                // Unlike getAllObjectDescriptors, finding all objects of an unknown type raises
                // ObjectNotExistException instead of answering an empty list.
                Assert.Throws<IcePack.ObjectNotExistException>(() => q.findAllObjectsWithType("::None"));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void NodesNamedByServersArePingedShutDownAndRemoved(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                admin.addServer(server<ServerDescriptor>("web", "node2", obj(p, "w", "", "WebAdapter", 10001)));
                admin.addServer(server<ServerDescriptor>("db", "node1"));
                // Nodes exist because servers name them, and are listed in order.
                Assert.Equal(new[] { "node1", "node2" }, admin.getAllNodeNames());
                Assert.True(admin.pingNode("node2"));
                // node2 is expected to report this machine's host name.
                Assert.Equal(System.Net.Dns.GetHostName(), admin.getNodeHostname("node2"));
                admin.startServer("web");

                admin.shutdownNode("node2");
                // After shutdown the node is still known but unreachable: pinging answers false,
                // other node calls raise NodeUnreachableException, and so do queries on its server
                // web and on WebAdapter, which an object of web declared.
                Assert.False(admin.pingNode("node2"));
                Assert.Throws<NodeUnreachableException>(() => admin.getNodeHostname("node2"));
                Assert.Throws<NodeUnreachableException>(() => admin.shutdownNode("node2"));
                Assert.Throws<NodeUnreachableException>(() => admin.getServerState("web"));
                Assert.Throws<NodeUnreachableException>(() => admin.getAdapterEndpoints("WebAdapter"));
                // db sits on node1, which the shutdown of node2 leaves alone.
                Assert.Equal(ServerState.Inactive, admin.getServerState("db"));

                admin.removeNode("node2");
                // Removing the node makes it unknown, so later calls raise NodeNotExistException
                // instead of NodeUnreachableException.
                Assert.Equal(new[] { "node1" }, admin.getAllNodeNames());
                Assert.Throws<NodeNotExistException>(() => admin.pingNode("node2"));
                Assert.Throws<NodeNotExistException>(() => admin.removeNode("node2"));
                Assert.Throws<NodeNotExistException>(() => admin.getNodeHostname("none"));
                Assert.Throws<NodeNotExistException>(() => admin.shutdownNode("none"));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void RegistryAnswersChecksumsAndShutsDown(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                Ice.SliceChecksumDict sums = admin.getSliceChecksums();
                // The checksum keys are exactly the two type ids the registry serves, with
                // ::Ice::Object left out; the set sorts them to match the expected array.
                Assert.Equal(new[] { "::IcePack::Admin", "::IcePack::Query" }, new System.Collections.Generic.SortedSet<string>(sums.Keys));
                Assert.NotEqual(sums["::IcePack::Admin"], sums["::IcePack::Query"]);
                admin.shutdown();
                // admin.shutdown stops the server communicator; after waiting for it, the Admin
                // object is expected to be gone.
                p.server.waitForShutdown();
                Assert.Throws<Ice.ObjectNotExistException>(() => admin.getAllNodeNames());
            }
        }

        [Fact]
        public void CastsCheckTheTypeAndFacet()
        {
            using(Peers p = new Peers(true))
            {
                QueryPrx q;
                AdminPrx admin = start(p, out q);
                // plain is a fresh proxy the client parses from the admin proxy's string, so
                // checkedCast has to ask the server for the type.
                Ice.ObjectPrx plain = p.client.stringToProxy(admin.ToString());
                Assert.NotNull(AdminPrxHelper.checkedCast(plain));
                Assert.NotNull(QueryPrxHelper.checkedCast(p.client.stringToProxy(q.ToString())));
                // The Admin object is not a Query, and neither type is found on the facet
                // "nofacet".
                Assert.Null(QueryPrxHelper.checkedCast(plain));
                Assert.Null(AdminPrxHelper.checkedCast(plain, "nofacet"));
                Assert.Null(QueryPrxHelper.checkedCast(plain, "nofacet"));
                // An unchecked cast sends nothing; the mismatch shows only when findObjectById
                // reaches the Admin servant, which lacks that operation.
                Assert.Throws<Ice.OperationNotExistException>(() => QueryPrxHelper.uncheckedCast(plain).findObjectById(id("a")));
            }
        }
    }
}
