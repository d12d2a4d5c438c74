/*
 * Tests the IceStorm topic manager and topics (casts, create and retrieve, Slice checksums,
 * publishers, QoS subscriptions, links and the declared exceptions) against a
 * Services.TopicManagerI servant registered through Peers. Most tests are theories that run once
 * with Peers(true) and once with Peers(false), and obtain the manager through Start. Dictionary
 * results are sorted before they are compared, and cloned dictionaries are changed to show that
 * the original stays as it was.
 */
namespace Tests
{
    using System.Linq;
    using IceStorm;
    using Xunit;

    public class IceStormTests
    {
        // The topic service stand-in, reached over TCP (remote) or collocated through Peers.
        private static TopicManagerPrx Start(Peers p, Services.TopicManagerI servant)
        {
            // checkedCast verifies the remote type with a round trip before the test uses the
            // proxy.
            return TopicManagerPrxHelper.checkedCast(p.add(servant, "IceStorm/TopicManager"));
        }

        [Fact]
        public void CheckedCastAndUncheckedCast()
        {
            using(Peers p = new Peers(true))
            {
                Ice.ObjectPrx b = p.add(new Services.TopicManagerI(), "IceStorm/TopicManager");
                TopicManagerPrx manager = TopicManagerPrxHelper.checkedCast(b);
                Assert.NotNull(manager);
                Assert.Null(TopicPrxHelper.checkedCast(b));
                // An empty facet names the default facet, so this succeeds where "nofacet" yields
                // null.
                Assert.NotNull(TopicManagerPrxHelper.checkedCast(b, ""));
                Assert.Null(TopicManagerPrxHelper.checkedCast(b, "nofacet"));
                // The topic proxy returned by create is printed and parsed again in p.client, so
                // the cast below goes through that communicator.
                Ice.ObjectPrx t = p.client.stringToProxy(p.client.proxyToString(manager.create("news")));
                Assert.NotNull(TopicPrxHelper.checkedCast(t));
                Assert.Equal("news", TopicPrxHelper.uncheckedCast(t).getName());
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void CreateRetrieveRetrieveAll(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                TopicManagerPrx manager = Start(p, new Services.TopicManagerI());
                TopicPrx news = manager.create("news");
                TopicPrx sport = manager.create("sport");
                Assert.Equal("news", news.getName());
                Assert.Equal(sport.ice_getIdentity(), manager.retrieve("sport").ice_getIdentity());
                TopicDict all = manager.retrieveAll();
                // Keys are cast from the non-generic dictionary and sorted, because the order of
                // the dictionary is not relied on.
                Assert.Equal(new[] { "news", "sport" }, all.Keys.Cast<string>().OrderBy(k => k));
                Assert.Equal("sport", all["sport"].getName());
                // Swapping the values in the clone must leave all unchanged and make the two
                // dictionaries compare unequal with ==.
                TopicDict swapped = (TopicDict)all.Clone();
                swapped["news"] = all["sport"];
                swapped["sport"] = all["news"];
                Assert.Equal("news", all["news"].getName());
                Assert.False(swapped == all);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void GetSliceChecksums(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                Ice.SliceChecksumDict sums = Start(p, new Services.TopicManagerI()).getSliceChecksums();
                // Exactly these two type ids are expected, compared in ordinal order.
                Assert.Equal(new[] { "::IceStorm::Topic", "::IceStorm::TopicManager" }, sums.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
                Assert.Equal(32, sums["::IceStorm::Topic"].Length);
                Assert.NotEqual(sums["::IceStorm::Topic"], sums["::IceStorm::TopicManager"]);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void GetNameGetPublisherDestroy(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                TopicManagerPrx manager = Start(p, new Services.TopicManagerI());
                TopicPrx news = manager.create("news");
                manager.create("sport");
                Assert.Equal("news", news.getName());
                // The publisher identity is the topic name followed by ".publish".
                Assert.Equal("news.publish", news.getPublisher().ice_getIdentity().name);
                news.destroy();
                Assert.Throws<NoSuchTopic>(() => manager.retrieve("news"));
                Assert.Equal(new[] { "sport" }, manager.retrieveAll().Keys.Cast<string>());
                // After destroy, the old proxy still exists but calls on it fail with
                // ObjectNotExistException.
                Assert.Throws<Ice.ObjectNotExistException>(() => news.getName());
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void SubscribeUnsubscribeWithQoS(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                Services.TopicManagerI servant = new Services.TopicManagerI();
                TopicPrx news = Start(p, servant).create("news");
                // The subscriber is a proxy built from a string; the test only uses it as the key
                // of the subscription.
                Ice.ObjectPrx subscriber = p.caller.stringToProxy("clients/reader:tcp -h 127.0.0.1 -p 9");
                QoS qos = new QoS();
                qos["reliability"] = "batch";
                qos["retryCount"] = "3";
                qos["locale"] = "en";
                news.subscribe(qos, subscriber);
                // The servant is asked directly, so this checks the QoS that was stored rather
                // than anything sent back over the wire.
                Assert.Equal(qos, servant.subscription("news", subscriber));
                QoS swapped = (QoS)qos.Clone();
                // Same keys with swapped values: the clone must differ from the stored QoS while
                // qos itself keeps "3".
                swapped["retryCount"] = "en";
                swapped["locale"] = "3";
                Assert.Equal("3", qos["retryCount"]);
                Assert.False(swapped == servant.subscription("news", subscriber));
                news.unsubscribe(subscriber);
                // After unsubscribe the servant holds no QoS for that subscriber.
                Assert.Null(servant.subscription("news", subscriber));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void LinkUnlinkGetLinkInfoSeq(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                TopicManagerPrx manager = Start(p, new Services.TopicManagerI());
                TopicPrx news = manager.create("news");
                TopicPrx sport = manager.create("sport");
                TopicPrx weather = manager.create("weather");
                news.link(sport, 2);
                news.link(weather, 5);
                LinkInfo[] links = news.getLinkInfoSeq();
                // Links must come back in the order they were made, each with its own cost.
                Assert.Equal(new[] { "sport", "weather" }, links.Select(l => l.name));
                Assert.Equal(new[] { 2, 5 }, links.Select(l => l.cost));
                // The theTopic proxy in a link can be called directly.
                Assert.Equal("weather", links[1].theTopic.getName());
                news.unlink(sport);
                Assert.Equal(new[] { "weather" }, news.getLinkInfoSeq().Select(l => l.name));
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void TopicExistsAndNoSuchTopic(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                TopicManagerPrx manager = Start(p, new Services.TopicManagerI());
                manager.create("news");
                // The exception's name field carries the topic name in both cases.
                Assert.Equal("news", Assert.Throws<TopicExists>(() => manager.create("news")).name);
                Assert.Equal("sport", Assert.Throws<NoSuchTopic>(() => manager.retrieve("sport")).name);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void LinkExistsAndNoSuchLink(bool remote)
        {
            using(Peers p = new Peers(remote))
            {
                TopicManagerPrx manager = Start(p, new Services.TopicManagerI());
                TopicPrx news = manager.create("news");
                TopicPrx sport = manager.create("sport");
                news.link(sport, 1);
                // Linking the same topic again throws LinkExists, and the next line shows the
                // original cost of 1 is kept.
                Assert.Equal("sport", Assert.Throws<LinkExists>(() => news.link(sport, 4)).name);
                Assert.Equal(1, news.getLinkInfoSeq().Single().cost);
                news.unlink(sport);
                // Unlinking a link that is already gone throws NoSuchLink naming the target topic.
                Assert.Equal("sport", Assert.Throws<NoSuchLink>(() => news.unlink(sport)).name);
            }
        }
    }
}
