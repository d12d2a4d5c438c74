// Stand-in for the session router server (Glacier2): a plain replacement, on the part's own
// skeletons, that lets a client's calls run. It asks the PermissionsVerifier and SessionManager
// proxies it is given, keeps one session per calling connection and routes nothing.
namespace Services
{
    using System.Collections.Generic;
    using Glacier2;

    public sealed class RouterI : _RouterDisp
    {
        private readonly PermissionsVerifierPrx _verifier;
        private readonly SessionManagerPrx _manager;
        private readonly Ice.ObjectAdapter _serverAdapter;
        private readonly Dictionary<Ice.Connection, SessionPrx> _sessions = new Dictionary<Ice.Connection, SessionPrx>();
        private readonly List<Ice.ObjectPrx> _proxies = new List<Ice.ObjectPrx>();

        /// <summary>
        /// serverAdapter, if any, is where callbacks to the clients would arrive.
        /// </summary>
        public RouterI(PermissionsVerifierPrx verifier, SessionManagerPrx manager, Ice.ObjectAdapter serverAdapter)
        {
            _verifier = verifier;
            _manager = manager;
            _serverAdapter = serverAdapter;
        }

        public override SessionPrx createSession(string userId, string password, Ice.Current __current)
        {
            string reason;
            if(!_verifier.checkPermissions(userId, password, out reason))
            {
                PermissionDeniedException ex = new PermissionDeniedException();
                ex.reason = reason;
                throw ex;
            }
            SessionPrx session = _manager.create(userId);
            lock(this)
            {
                _sessions[__current.con] = session;
            }
            return session;
        }

        public override void destroySession_async(AMD_Router_destroySession __cb, Ice.Current __current)
        {
            SessionPrx session;
            lock(this)
            {
                if(!_sessions.Remove(__current.con, out session))
                {
                    __cb.ice_exception(new SessionNotExistException());
                    return;
                }
            }
            session.destroy();
            __cb.ice_response();
        }

        public override void addProxy(Ice.ObjectPrx proxy, Ice.Current __current)
        {
            lock(this)
            {
                _proxies.Add(proxy);
            }
        }

        /// <summary>
        /// The router itself: clients send their calls to it.
        /// </summary>
        public override Ice.ObjectPrx getClientProxy(Ice.Current __current)
        {
            return __current.adapter.createProxy(__current.id);
        }

        public override Ice.ObjectPrx getServerProxy(Ice.Current __current)
        {
            return _serverAdapter == null ? null : _serverAdapter.createProxy(__current.id);
        }
    }

    public sealed class RouterAdminI : Glacier2._AdminDisp
    {
        public override void shutdown(Ice.Current __current)
        {
            __current.adapter.getCommunicator().shutdown();
        }
    }
}
