namespace IceStorm
{
    /// <summary>
    /// Servant-side Topic: what _TopicDisp implements and the collocated delegate looks for.
    /// </summary>
    public interface Topic : Ice.Object, _TopicOperations, _TopicOperationsNC
    {
    }

    /// <summary>
    /// Servant-side TopicManager: what _TopicManagerDisp implements and the collocated delegate
    /// looks for.
    /// </summary>
    public interface TopicManager : Ice.Object, _TopicManagerOperations, _TopicManagerOperationsNC
    {
    }
}
