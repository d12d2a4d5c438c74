// A short example: a server communicator hosts the library user's own servants and the
// stand-in servers; a second communicator calls them over TCP and prints what comes back.
// Usage: dotnet run --project example [HOST [PORT]]   (default 127.0.0.1 and a free port)
using System;
using Glacier2;

class Verifier : _PermissionsVerifierDisp
{
    public override bool checkPermissions(string userId, string password, out string reason, Ice.Current __current)
    {
        // Only the exact password "secret" is accepted. For alice/secret the result is true with
        // an empty reason. For alice/guess it is false with the reason "wrong password for alice".
        reason = password == "secret" ? "" : "wrong password for " + userId;
        return password == "secret";
    }
}

class SessionI : _SessionDisp
{
    public override void destroy(Ice.Current __current)
    {
        // The servant removes its own identity from the adapter that dispatched the call, so later
        // calls on the same proxy find no servant.
        Console.WriteLine("session " + __current.id.name + " destroyed");
        __current.adapter.remove(__current.id);
    }
}

class Manager : _SessionManagerDisp
{
    public override SessionPrx create(string userId, Ice.Current __current)
    {
        // Each session is registered under name userId and category "session". A second create for
        // a user whose session is still registered would reuse an identity the adapter already
        // holds.
        return SessionPrxHelper.uncheckedCast(__current.adapter.add(new SessionI(), new Ice.Identity(userId, "session")));
    }
}

static class Program
{
    static void Main(string[] args)
    {
        string host = args.Length > 0 ? args[0] : "127.0.0.1";
        // Port "0" in the endpoint string lets the operating system choose a free port.
        string port = args.Length > 1 ? args[1] : "0";
        Ice.Communicator ic = Ice.Util.initialize();
        // Proxies are turned into strings by ic and parsed by client, so each call below is sent
        // by client to the adapter's TCP endpoint.
        Ice.Communicator client = Ice.Util.initialize();
        try
        {
            Ice.ObjectAdapter adapter = ic.createObjectAdapterWithEndpoints("Example", "tcp -h " + host + " -p " + port);
            adapter.activate();

            // Glacier2: the user's PermissionsVerifier and SessionManager, called over TCP.
            Ice.ObjectPrx v = adapter.add(new Verifier(), Ice.Util.stringToIdentity("verifier"));
            Ice.ObjectPrx m = adapter.add(new Manager(), Ice.Util.stringToIdentity("manager"));
            // checkedCast asks the server to confirm the type, so this line already makes a remote
            // call.
            PermissionsVerifierPrx verifier = PermissionsVerifierPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(v)));
            string reason;
            Console.WriteLine("alice/secret allowed: " + verifier.checkPermissions("alice", "secret", out reason));
            // The same out variable is reused. After this refused call it holds the reason set by
            // Verifier.checkPermissions.
            Console.WriteLine("alice/guess allowed: " + verifier.checkPermissions("alice", "guess", out reason) + " (" + reason + ")");
            SessionManagerPrx manager = SessionManagerPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(m)));
            SessionPrx session = manager.create("bob");
            Console.WriteLine("session: " + client.proxyToString(session));
            // SessionI.destroy removes the servant, so the identity bob/session is registered no
            // longer.
            session.destroy();

            // Glacier2: a session through the stand-in router, which asks the verifier and manager.
            Ice.ObjectPrx r = adapter.add(new Services.RouterI(PermissionsVerifierPrxHelper.uncheckedCast(v), SessionManagerPrxHelper.uncheckedCast(m), null), Ice.Util.stringToIdentity("Glacier2/router"));
            // The router was given proxies cast with uncheckedCast, which makes no remote call.
            // This client-side checkedCast does make one.
            RouterPrx router = RouterPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(r)));
            Console.WriteLine("router session: " + client.proxyToString(router.createSession("carol", "secret")));
            router.destroySession();
            try
            {
                // Only PermissionDeniedException is caught here. Any other failure escapes to the
                // finally block below.
                router.createSession("carol", "guess");
            }
            catch(PermissionDeniedException ex)
            {
                Console.WriteLine("login refused: " + ex.reason);
            }
            // IceStorm: the stand-in topic service; two topics, linked, then listed.
            Ice.ObjectPrx tm = adapter.add(new Services.TopicManagerI(), Ice.Util.stringToIdentity("IceStorm/TopicManager"));
            IceStorm.TopicManagerPrx topics = IceStorm.TopicManagerPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(tm)));
            IceStorm.TopicPrx news = topics.create("news");
            // The sport topic is created inline and passed as the link target with cost 3.
            news.link(topics.create("sport"), 3);
            // retrieveAll is enumerated as DictionaryEntry pairs. The key is printed as is, and
            // the value is cast to ObjectPrx so client can print it.
            foreach(System.Collections.DictionaryEntry e in topics.retrieveAll())
            {
                Console.WriteLine("topic " + e.Key + ": " + client.proxyToString((Ice.ObjectPrx)e.Value));
            }
            foreach(IceStorm.LinkInfo l in news.getLinkInfoSeq())
            {
                Console.WriteLine("news links to " + l.name + " at cost " + l.cost);
            }
            // IcePatch2: the stand-in file server over a directory; its files listed, one fetched compressed.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "icepatch2-example");
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "readme.txt"), "served by the file server stand-in");
            Ice.ObjectPrx fsp = adapter.add(new Services.FileServerI(dir), Ice.Util.stringToIdentity("IcePatch2/files"));
            IcePatch2.FileServerPrx files = IcePatch2.FileServerPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(fsp)));
            // Each partition number from 0 through 255 is queried with one remote call. Each
            // returned FileInfo is printed together with the partition it came from.
            for(int p = 0; p < 256; ++p)
            {
                foreach(IcePatch2.FileInfo f in files.getFileInfoSeq(p))
                {
                    Console.WriteLine("file " + f.path + " (" + f.size + " bytes, partition " + p + ")");
                }
            }
            // The arguments 0 and 1000 are passed as given. The returned bytes are read back
            // through GZipStream, so the printed text is the decompressed content.
            byte[] gz = files.getFileCompressed("readme.txt", 0, 1000);
            using(System.IO.StreamReader text = new System.IO.StreamReader(new System.IO.Compression.GZipStream(new System.IO.MemoryStream(gz), System.IO.Compression.CompressionMode.Decompress)))
            {
                Console.WriteLine("readme.txt, " + gz.Length + " bytes compressed: " + text.ReadToEnd());
            }
            // IcePack: the stand-in registry; an application deployed, listed, its object found through Query.
            Services.RegistryI registry = new Services.RegistryI(ic);
            // The registry servant itself is registered as IcePack/Admin. Its query member is
            // added as a separate servant under IcePack/Query.
            IcePack.AdminPrx admin = IcePack.AdminPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(adapter.add(registry, Ice.Util.stringToIdentity("IcePack/Admin")))));
            IcePack.QueryPrx query = IcePack.QueryPrxHelper.checkedCast(client.stringToProxy(ic.proxyToString(adapter.add(registry.query, Ice.Util.stringToIdentity("IcePack/Query")))));
            IcePack.ObjectDescriptor obj = new IcePack.ObjectDescriptor();
            // The descriptor points at the verifier through a proxy parsed by client, and its type
            // string is the one findObjectByType is asked for below.
            obj.proxy = client.stringToProxy(ic.proxyToString(v));
            obj.type = "::Glacier2::PermissionsVerifier";
            obj.adapterId = "Example";
            IcePack.ServerDescriptor server = new IcePack.ServerDescriptor();
            server.name = "verifier-server";
            server.node = "node1";
            server.objects = new IcePack.ObjectDescriptor[] { obj };
            IcePack.ApplicationDescriptor application = new IcePack.ApplicationDescriptor();
            application.name = "demo";
            application.servers = new IcePack.ServerDescriptor[] { server };
            admin.addApplication(application);
            Console.WriteLine("applications: " + string.Join(", ", admin.getAllApplicationNames()));
            Console.WriteLine("found by type: " + client.proxyToString(query.findObjectByType("::Glacier2::PermissionsVerifier")));
        }
        finally
        {
            // Both communicators are destroyed even when a call above throws, client first.
            client.destroy();
            ic.destroy();
        }
    }
}
