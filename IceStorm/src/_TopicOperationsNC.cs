/*
 * Declares the same operation sets without the Current parameter. The dispatch classes' public
 * overloads match these signatures and forward to the Current-taking methods with defaultCurrent.
 */
namespace IceStorm
{
    public interface _TopicOperationsNC
    {
        string getName();
        Ice.ObjectPrx getPublisher();
        void subscribe(IceStorm.QoS theQoS, Ice.ObjectPrx subscriber);
        void unsubscribe(Ice.ObjectPrx subscriber);
        void link(IceStorm.TopicPrx linkTo, int cost);
        void unlink(IceStorm.TopicPrx linkTo);
        LinkInfo[] getLinkInfoSeq();
        void destroy();
    }
    
    public interface _TopicManagerOperationsNC
    {
        IceStorm.TopicPrx create(string name);
        IceStorm.TopicPrx retrieve(string name);
        IceStorm.TopicDict retrieveAll();
                Ice.SliceChecksumDict getSliceChecksums();
    }
}
