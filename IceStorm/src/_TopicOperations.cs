/*
 * Declares the servant-side operation sets for Topic and TopicManager, where each method takes an
 * Ice.Current describing the request being served. The abstract methods in the dispatch classes
 * have exactly these signatures, and a servant implements them.
 */
namespace IceStorm
{
    public interface _TopicOperations
    {
        string getName(Ice.Current __current);
        Ice.ObjectPrx getPublisher(Ice.Current __current);
        void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber, Ice.Current __current);
        void unsubscribe(Ice.ObjectPrx subscriber, Ice.Current __current);
        void link(IceStorm.TopicPrx linkTo, int cost, Ice.Current __current);
        void unlink(IceStorm.TopicPrx linkTo, Ice.Current __current);
        LinkInfo[] getLinkInfoSeq(Ice.Current __current);
        void destroy(Ice.Current __current);
    }
    
    public interface _TopicManagerOperations
    {
        IceStorm.TopicPrx create(string name, Ice.Current __current);
        IceStorm.TopicPrx retrieve(string name, Ice.Current __current);
        IceStorm.TopicDict retrieveAll(Ice.Current __current);
                Ice.SliceChecksumDict getSliceChecksums(Ice.Current __current);
    }
}
