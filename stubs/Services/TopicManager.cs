// Stand-in for the topic service that IceStorm clients talk to (the server is not in this repo).
// TopicManagerI serves _TopicManagerDisp and each topic it creates is a TopicI (_TopicDisp) added to
// the adapter the create call came in on. Topics, their subscribers (with the QoS each gave) and
// their links (topic, name, cost) are kept in memory for real, with TopicExists, NoSuchTopic,
// LinkExists and NoSuchLink where they apply. getPublisher answers a proxy made by the topic's
// adapter (identity name + ".publish"), but no servant stands behind it: events are NOT forwarded
// to subscribers or along links, and nothing is stored across runs.
namespace Services
{
    using System.Collections.Generic;

    public sealed class TopicManagerI : IceStorm._TopicManagerDisp
    {
        public override IceStorm.TopicPrx create(string name, Ice.Current __current)
        {
            lock(_topics)
            {
                if(_topics.ContainsKey(name))
                {
                    IceStorm.TopicExists ex = new IceStorm.TopicExists();
                    ex.name = name;
                    throw ex;
                }
                // A topic's identity takes the manager's identity name as its category, so that two
                // managers on one adapter don't clash.
                TopicI topic = new TopicI(this, name, __current.adapter);
                Ice.Identity id = new Ice.Identity(name, __current.id.name);
                topic.proxy = IceStorm.TopicPrxHelper.uncheckedCast(__current.adapter.add(topic, id));
                _topics.Add(name, topic);
                return topic.proxy;
            }
        }

        public override IceStorm.TopicPrx retrieve(string name, Ice.Current __current)
        {
            lock(_topics)
            {
                TopicI topic;
                if(!_topics.TryGetValue(name, out topic))
                {
                    IceStorm.NoSuchTopic ex = new IceStorm.NoSuchTopic();
                    ex.name = name;
                    throw ex;
                }
                return topic.proxy;
            }
        }

        public override IceStorm.TopicDict retrieveAll(Ice.Current __current)
        {
            IceStorm.TopicDict all = new IceStorm.TopicDict();
            lock(_topics)
            {
                foreach(KeyValuePair<string, TopicI> e in _topics)
                {
                    all.Add(e.Key, e.Value.proxy);
                }
            }
            return all;
        }

        // One checksum per type id this service serves (the manager's and the topics'), an MD5 of
        // the id written in hex.
        public override Ice.SliceChecksumDict getSliceChecksums(Ice.Current __current)
        {
            Ice.SliceChecksumDict checksums = new Ice.SliceChecksumDict();
            foreach(string[] ids in new string[][] { IceStorm._TopicManagerDisp.__ids, IceStorm._TopicDisp.__ids })
            {
                foreach(string id in ids)
                {
                    if(id != "::Ice::Object")
                    {
                        byte[] hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(id));
                        checksums[id] = System.Convert.ToHexString(hash).ToLowerInvariant();
                    }
                }
            }
            return checksums;
        }

        // What the service holds for a subscriber of a topic: its QoS, or null when it is not
        // subscribed (there is no operation that reads it back).
        public IceStorm.QoS subscription(string topic, Ice.ObjectPrx subscriber)
        {
            TopicI t;
            lock(_topics)
            {
                if(!_topics.TryGetValue(topic, out t))
                {
                    return null;
                }
            }
            lock(t)
            {
                IceStorm.QoS qos;
                return t.subscribers.TryGetValue(subscriber.ice_getIdentity(), out qos) ? qos : null;
            }
        }

        internal void removed(string name)
        {
            lock(_topics)
            {
                _topics.Remove(name);
            }
        }

        private readonly Dictionary<string, TopicI> _topics = new Dictionary<string, TopicI>();
    }

    public sealed class TopicI : IceStorm._TopicDisp
    {
        internal TopicI(TopicManagerI manager, string name, Ice.ObjectAdapter adapter)
        {
            _manager = manager;
            _name = name;
            _adapter = adapter;
        }

        public override string getName(Ice.Current __current)
        {
            return _name;
        }

        public override Ice.ObjectPrx getPublisher(Ice.Current __current)
        {
            return _adapter.createProxy(new Ice.Identity(_name + ".publish", proxy.ice_getIdentity().category));
        }

        // A subscriber is known by its identity; subscribing again replaces its QoS.
        public override void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber, Ice.Current __current)
        {
            lock(this)
            {
                subscribers[subscriber.ice_getIdentity()] = theQoS;
            }
        }

        public override void unsubscribe(Ice.ObjectPrx subscriber, Ice.Current __current)
        {
            lock(this)
            {
                subscribers.Remove(subscriber.ice_getIdentity());
            }
        }

        // A link is known by the name the linked topic gives for itself.
        public override void link(IceStorm.TopicPrx linkTo, int cost, Ice.Current __current)
        {
            string name = linkTo.getName();
            lock(this)
            {
                if(_links.ContainsKey(name))
                {
                    IceStorm.LinkExists ex = new IceStorm.LinkExists();
                    ex.name = name;
                    throw ex;
                }
                IceStorm.LinkInfo info = new IceStorm.LinkInfo();
                info.theTopic = linkTo;
                info.name = name;
                info.cost = cost;
                _links.Add(name, info);
            }
        }

        public override void unlink(IceStorm.TopicPrx linkTo, Ice.Current __current)
        {
            string name = linkTo.getName();
            lock(this)
            {
                if(!_links.Remove(name))
                {
                    IceStorm.NoSuchLink ex = new IceStorm.NoSuchLink();
                    ex.name = name;
                    throw ex;
                }
            }
        }

        public override IceStorm.LinkInfo[] getLinkInfoSeq(Ice.Current __current)
        {
            lock(this)
            {
                IceStorm.LinkInfo[] links = new IceStorm.LinkInfo[_links.Count];
                _links.Values.CopyTo(links, 0);
                return links;
            }
        }

        public override void destroy(Ice.Current __current)
        {
            _manager.removed(_name);
            _adapter.remove(proxy.ice_getIdentity());
        }

        internal IceStorm.TopicPrx proxy;
        internal readonly Dictionary<Ice.Identity, IceStorm.QoS> subscribers = new Dictionary<Ice.Identity, IceStorm.QoS>();
        private readonly SortedDictionary<string, IceStorm.LinkInfo> _links = new SortedDictionary<string, IceStorm.LinkInfo>();
        private readonly TopicManagerI _manager;
        private readonly string _name;
        private readonly Ice.ObjectAdapter _adapter;
    }
}
