using System.Linq;
using IceStorm;
using Xunit;

public class IceStormTests
{
    // A TopicManager stand-in on its own communicator; the client is a second communicator (calls
    // go over TCP) or the server's own (collocated calls).
    private sealed class Env : System.IDisposable
    {
        public readonly Ice.Communicator server = Ice.Util.initialize();
        public readonly Ice.Communicator client;
        public readonly Services.TopicManagerI servant = new Services.TopicManagerI();
        public readonly string proxy;
        public readonly TopicManagerPrx manager;

        public Env(bool tcp)
        {
            try
            {
                Ice.ObjectAdapter adapter = server.createObjectAdapterWithEndpoints("IceStorm", "tcp -h 127.0.0.1 -p 0");
                proxy = server.proxyToString(adapter.add(servant, Ice.Util.stringToIdentity("IceStorm/TopicManager")));
                adapter.activate();
                client = tcp ? Ice.Util.initialize() : server;
                manager = TopicManagerPrxHelper.checkedCast(client.stringToProxy(proxy));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            if(client != null && client != server)
            {
                client.destroy();
            }
            server.destroy();
        }
    }

    [Fact]
    public void CheckedCastAndUncheckedCast()
    {
        using(Env env = new Env(true))
        {
            Ice.ObjectPrx b = env.client.stringToProxy(env.proxy);
            Assert.NotNull(env.manager);
            Assert.Null(TopicPrxHelper.checkedCast(b));
            Assert.NotNull(TopicManagerPrxHelper.checkedCast(b, ""));
            Assert.Null(TopicManagerPrxHelper.checkedCast(b, "nofacet"));
            Ice.ObjectPrx t = env.client.stringToProxy(env.client.proxyToString(env.manager.create("news")));
            Assert.NotNull(TopicPrxHelper.checkedCast(t));
            Assert.Equal("news", TopicPrxHelper.uncheckedCast(t).getName());
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void CreateRetrieveRetrieveAll(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            TopicPrx news = env.manager.create("news");
            TopicPrx sport = env.manager.create("sport");
            Assert.Equal("news", news.getName());
            Assert.Equal(sport.ice_getIdentity(), env.manager.retrieve("sport").ice_getIdentity());
            TopicDict all = env.manager.retrieveAll();
            Assert.Equal(new[] { "news", "sport" }, all.Keys.Cast<string>().OrderBy(k => k));
            Assert.Equal("sport", all["sport"].getName());
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void GetSliceChecksums(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            Ice.SliceChecksumDict sums = env.manager.getSliceChecksums();
            Assert.Equal(new[] { "::IceStorm::Topic", "::IceStorm::TopicManager" }, sums.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
            Assert.Equal(32, sums["::IceStorm::Topic"].Length);
            Assert.NotEqual(sums["::IceStorm::Topic"], sums["::IceStorm::TopicManager"]);
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void GetNameGetPublisherDestroy(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            TopicPrx news = env.manager.create("news");
            env.manager.create("sport");
            Assert.Equal("news", news.getName());
            Ice.ObjectPrx publisher = news.getPublisher();
            Assert.Equal("news.publish", publisher.ice_getIdentity().name);
            news.destroy();
            Assert.Throws<NoSuchTopic>(() => env.manager.retrieve("news"));
            Assert.Equal(new[] { "sport" }, env.manager.retrieveAll().Keys.Cast<string>());
            Assert.Throws<Ice.ObjectNotExistException>(() => news.getName());
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void SubscribeUnsubscribe(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            TopicPrx news = env.manager.create("news");
            Ice.ObjectPrx subscriber = env.client.stringToProxy("clients/reader:tcp -h 127.0.0.1 -p 9");
            QoS qos = new QoS();
            qos["reliability"] = "batch";
            qos["retryCount"] = "3";
            qos["locale"] = "en";
            news.subscribe(qos, subscriber);
            Assert.Equal(qos, env.servant.subscription("news", subscriber));
            news.unsubscribe(subscriber);
            Assert.Null(env.servant.subscription("news", subscriber));
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void LinkUnlinkGetLinkInfoSeq(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            TopicPrx news = env.manager.create("news");
            TopicPrx sport = env.manager.create("sport");
            TopicPrx weather = env.manager.create("weather");
            news.link(sport, 2);
            news.link(weather, 5);
            LinkInfo[] links = news.getLinkInfoSeq();
            Assert.Equal(new[] { "sport", "weather" }, links.Select(l => l.name));
            Assert.Equal(new[] { 2, 5 }, links.Select(l => l.cost));
            Assert.Equal(weather.ice_getIdentity(), links[1].theTopic.ice_getIdentity());
            Assert.Equal("weather", links[1].theTopic.getName());
            news.unlink(sport);
            Assert.Equal(new[] { "weather" }, news.getLinkInfoSeq().Select(l => l.name));
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void TopicExistsAndNoSuchTopic(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            env.manager.create("news");
            Assert.Equal("news", Assert.Throws<TopicExists>(() => env.manager.create("news")).name);
            Assert.Equal("sport", Assert.Throws<NoSuchTopic>(() => env.manager.retrieve("sport")).name);
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void LinkExistsAndNoSuchLink(bool tcp)
    {
        using(Env env = new Env(tcp))
        {
            TopicPrx news = env.manager.create("news");
            TopicPrx sport = env.manager.create("sport");
            news.link(sport, 1);
            Assert.Equal("sport", Assert.Throws<LinkExists>(() => news.link(sport, 4)).name);
            Assert.Equal(1, news.getLinkInfoSeq().Single().cost);
            news.unlink(sport);
            Assert.Equal("sport", Assert.Throws<NoSuchLink>(() => news.unlink(sport)).name);
        }
    }
}
