/*
 * Exercises the Glacier2 verifier, session manager and session interfaces and the RouterI and
 * RouterAdminI servants, running most scenarios twice: over TCP from a client communicator and
 * collocated in the server communicator. Verifier accepts only the password "secret", Manager
 * refuses the user "nobody" and registers any other session on the adapter it was called on, and
 * SessionI removes itself when destroyed. Peers builds both communicators and hands out proxies in
 * the caller's communicator; each using block destroys both at the end.
 */
namespace Tests
{
    using System;
    using Glacier2;
    using Xunit;

    // A library user's own servants, as the example and a server would write them.
    class Verifier : _PermissionsVerifierDisp
    {
        public override bool checkPermissions(string userId, string password, out string reason, Ice.Current __current)
        {
            // Success yields an empty reason and refusal names the user, so ("alice", "guess")
            // gives "wrong password for alice", the exact text the tests compare, also through the
            // router.
            reason = password == "secret" ? "" : "wrong password for " + userId;
            return password == "secret";
        }
    }

    class SessionI : _SessionDisp
    {
        public override void destroy(Ice.Current __current)
        {
            // Once the servant is gone, any further call on that session's proxy fails with
            // ObjectNotExistException, which is how the tests detect a destroyed session.
            __current.adapter.remove(__current.id);
        }
    }

    class Manager : _SessionManagerDisp
    {
        public override SessionPrx create(string userId, Ice.Current __current)
        {
            if(userId == "nobody")
            {
                CannotCreateSessionException ex = new CannotCreateSessionException();
                ex.reason = "no session for " + userId;
                throw ex;
            }
            // The identity has category "session" and the user id as name, so create("alice")
            // answers a proxy for "session/alice" on the manager's own adapter.
            return SessionPrxHelper.uncheckedCast(__current.adapter.add(new SessionI(), new Ice.Identity(userId, "session")));
        }
    }

    /// <summary>
    /// A server communicator with an active adapter on 127.0.0.1, and a client communicator whose
    /// proxies reach it over TCP; with remote false the server's own proxies are used (collocated).
    /// </summary>
    public sealed class Peers : IDisposable
    {
        public readonly Ice.Communicator server = Ice.Util.initialize();
        public readonly Ice.Communicator client = Ice.Util.initialize();
        public readonly Ice.ObjectAdapter adapter;
        private readonly bool _remote;

        public Peers(bool remote)
        {
            _remote = remote;
            // Port 0 lets the system pick a free port, so parallel tests get separate endpoints;
            // the adapter is activated at once so it dispatches requests.
            adapter = server.createObjectAdapterWithEndpoints("Test", "tcp -h 127.0.0.1 -p 0");
            adapter.activate();
        }

        public Ice.Communicator caller
        {
            get { return _remote ? client : server; }
        }

        public Ice.ObjectPrx add(Ice.Object servant, string name)
        {
            Ice.ObjectPrx p = adapter.add(servant, Ice.Util.stringToIdentity(name));
            // When remote, the server writes the proxy as a string and the client parses it, so
            // calls go over TCP from the client communicator; otherwise the adapter's own proxy is
            // returned.
            return _remote ? client.stringToProxy(server.proxyToString(p)) : p;
        }

        public void Dispose()
        {
            client.destroy();
            server.destroy();
        }
    }

    public class Glacier2Tests
    {
        [Theory, InlineData(true), InlineData(false)]
        public void CheckPermissionsAllowsAndRefusesWithReason(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                PermissionsVerifierPrx v = PermissionsVerifierPrxHelper.checkedCast(p.add(new Verifier(), "verifier"));
                string reason;
                Assert.True(v.checkPermissions("alice", "secret", out reason));
                Assert.Equal("", reason);
                Assert.False(v.checkPermissions("alice", "guess", out reason));
                Assert.Equal("wrong password for alice", reason);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void SessionManagerCreatesSessionsThatDestroyThemselves(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                SessionManagerPrx m = SessionManagerPrxHelper.checkedCast(p.add(new Manager(), "manager"));
                SessionPrx s = m.create("alice");
                Assert.Equal("session/alice", Ice.Util.identityToString(s.ice_getIdentity()));
                Assert.NotNull(SessionPrxHelper.checkedCast(s));
                s.destroy();
                // The first destroy removed the servant, so a second call on the same proxy finds
                // no object.
                Assert.Throws<Ice.ObjectNotExistException>(() => s.destroy());
                CannotCreateSessionException ex = Assert.Throws<CannotCreateSessionException>(() => m.create("nobody"));
                Assert.Equal("no session for nobody", ex.reason);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void CastsCheckTheTypeAndFacet(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                Ice.ObjectPrx manager = p.add(new Manager(), "manager");
                // A checked cast yields null instead of throwing when the object's type doesn't
                // match or the named facet "other" isn't there; with only a context it checks the
                // default facet.
                Assert.Null(PermissionsVerifierPrxHelper.checkedCast(manager));
                Assert.Null(SessionManagerPrxHelper.checkedCast(manager, "other"));
                Assert.NotNull(SessionManagerPrxHelper.checkedCast(manager, new Ice.Context()));
                // An unchecked cast to the wrong type fails only when an operation is called.
                PermissionsVerifierPrx wrong = PermissionsVerifierPrxHelper.uncheckedCast(manager);
                string reason;
                Ice.OperationNotExistException ex = Assert.Throws<Ice.OperationNotExistException>(() => wrong.checkPermissions("a", "b", out reason));
                Assert.Equal("checkPermissions", ex.operation);
                Assert.Throws<Ice.FacetNotExistException>(() => SessionManagerPrxHelper.uncheckedCast(manager, "other").create("alice"));
                // Replacing "manager" in the proxy string gives a proxy with identity "gone" on
                // the same endpoints, for which no servant exists.
                SessionPrx missing = SessionPrxHelper.uncheckedCast(p.caller.stringToProxy(p.server.proxyToString(manager).Replace("manager", "gone")));
                Assert.Throws<Ice.ObjectNotExistException>(() => missing.destroy());
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void RouterCreatesSessionsThroughVerifierAndManagerAndDestroysThem(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                // The router reaches the verifier and manager through the server's own proxies in
                // both modes; only the router proxy comes through Peers.add and so follows the
                // mode.
                PermissionsVerifierPrx v = PermissionsVerifierPrxHelper.uncheckedCast(p.adapter.add(new Verifier(), new Ice.Identity("verifier", "")));
                SessionManagerPrx m = SessionManagerPrxHelper.uncheckedCast(p.adapter.add(new Manager(), new Ice.Identity("manager", "")));
                RouterPrx r = RouterPrxHelper.checkedCast(p.add(new Services.RouterI(v, m, null), "Glacier2/router"));
                // r is used for both calls because the router files the session under the
                // connection createSession came in on, and destroySession looks it up there.
                SessionPrx s = r.createSession("alice", "secret");
                s.ice_ping();
                r.destroySession();
                Assert.Throws<Ice.ObjectNotExistException>(() => s.ice_ping());
                // The entry for this connection was removed by the first destroySession, so the
                // second is refused.
                Assert.Throws<SessionNotExistException>(() => r.destroySession());
                PermissionDeniedException ex = Assert.Throws<PermissionDeniedException>(() => r.createSession("alice", "guess"));
                Assert.Equal("wrong password for alice", ex.reason);
                Assert.False(new PermissionDeniedException().Equals(ex));
                // The manager's CannotCreateSessionException passes through createSession
                // uncaught, so the caller sees it with its reason.
                Assert.Equal("no session for nobody", Assert.Throws<CannotCreateSessionException>(() => r.createSession("nobody", "secret")).reason);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void RouterAnswersItsProxiesUntilAdminShutsItDown(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                // This second adapter is never activated; it only lends its endpoints to the
                // router's server proxy, which keeps the router's identity.
                Ice.ObjectAdapter callbacks = p.server.createObjectAdapterWithEndpoints("Callbacks", "tcp -h 127.0.0.1 -p 0");
                RouterPrx r = RouterPrxHelper.uncheckedCast(p.add(new Services.RouterI(null, null, callbacks), "Glacier2/router"));
                // getClientProxy rebuilds a proxy from the adapter and identity the call arrived
                // on, so it must print the same as r.
                Assert.Equal(r.ToString(), r.getClientProxy().ToString());
                Assert.Equal(p.server.proxyToString(callbacks.createProxy(r.ice_getIdentity())), r.getServerProxy().ToString());
                r.addProxy(r.getClientProxy());
                AdminPrx admin = AdminPrxHelper.checkedCast(p.add(new Services.RouterAdminI(), "Glacier2/admin"));
                Assert.Null(AdminPrxHelper.checkedCast(r));
                // shutdown stops the server communicator; waiting until that completes means the
                // next call on the router is expected to fail with ObjectNotExistException.
                admin.shutdown();
                p.server.waitForShutdown();
                Assert.Throws<Ice.ObjectNotExistException>(() => r.getClientProxy());
            }
        }

        [Fact]
        public void CallsToAStoppedServerFail()
        {
            using(Peers p = new Peers(true))
            {
                SessionManagerPrx m = SessionManagerPrxHelper.uncheckedCast(p.add(new Manager(), "manager"));
                // The ping proves the server answered before it was destroyed; ThrowsAny then
                // accepts any subclass of Ice.LocalException, so the test doesn't pin down which
                // one the dead server raises.
                m.ice_ping();
                p.server.destroy();
                Assert.ThrowsAny<Ice.LocalException>(() => m.create("alice"));
            }
        }
    }
}
