/*
 * Declares the client-side view of the Topic and TopicManager remote objects. The proxy interfaces
 * offer each operation twice, once without and once with an Ice.Context. The delegate interfaces
 * list the same operations with the context always required. Both proxy interfaces extend
 * Ice.ObjectPrx, so a topic or manager proxy can also be used as a plain object proxy.
 */
namespace IceStorm
{
    public interface TopicPrx : Ice.ObjectPrx
    {
        string getName();
        string getName(Ice.Context __context);

        Ice.ObjectPrx getPublisher();
        Ice.ObjectPrx getPublisher(Ice.Context __context);

        void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber);
        void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber, Ice.Context __context);

        void unsubscribe(Ice.ObjectPrx subscriber);
        void unsubscribe(Ice.ObjectPrx subscriber, Ice.Context __context);

        /// <summary>
        /// The cost travels as a plain int next to the target topic proxy; on the server side an
        /// existing link is reported back as LinkExists.
        /// </summary>
        void link(IceStorm.TopicPrx linkTo, int cost);
        void link(IceStorm.TopicPrx linkTo, int cost, Ice.Context __context);

        void unlink(IceStorm.TopicPrx linkTo);
        void unlink(IceStorm.TopicPrx linkTo, Ice.Context __context);

        LinkInfo[] getLinkInfoSeq();
        LinkInfo[] getLinkInfoSeq(Ice.Context __context);

        void destroy();
        void destroy(Ice.Context __context);
    }

    /// <summary>
    /// Each TopicPrx operation appears once here, with the Ice.Context parameter required rather
    /// than optional.
    /// </summary>
    public interface _TopicDel : Ice._ObjectDel
    {
        string getName(Ice.Context __context);
        Ice.ObjectPrx getPublisher(Ice.Context __context);
        void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber, Ice.Context __context);
        void unsubscribe(Ice.ObjectPrx subscriber, Ice.Context __context);
        void link(IceStorm.TopicPrx linkTo, int cost, Ice.Context __context);
        void unlink(IceStorm.TopicPrx linkTo, Ice.Context __context);
        LinkInfo[] getLinkInfoSeq(Ice.Context __context);
        void destroy(Ice.Context __context);
    }

    /// <summary>
    /// Both create and retrieve return a TopicPrx; the server reports a failed create as
    /// TopicExists and a failed retrieve as NoSuchTopic.
    /// </summary>
    public interface TopicManagerPrx : Ice.ObjectPrx
    {
        IceStorm.TopicPrx create(string name);
        IceStorm.TopicPrx create(string name, Ice.Context __context);

        IceStorm.TopicPrx retrieve(string name);
        IceStorm.TopicPrx retrieve(string name, Ice.Context __context);

        IceStorm.TopicDict retrieveAll();
        IceStorm.TopicDict retrieveAll(Ice.Context __context);

        Ice.SliceChecksumDict getSliceChecksums();
        Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context);
    }

    public interface _TopicManagerDel : Ice._ObjectDel
    {
        IceStorm.TopicPrx create(string name, Ice.Context __context);
        IceStorm.TopicPrx retrieve(string name, Ice.Context __context);
        IceStorm.TopicDict retrieveAll(Ice.Context __context);
        Ice.SliceChecksumDict getSliceChecksums(Ice.Context __context);
    }
}
