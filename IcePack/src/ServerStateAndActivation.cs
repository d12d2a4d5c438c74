/*
 * Server lifecycle states and activation modes, which the admin interface reads and sets.
 */
#pragma warning disable 1591

namespace IcePack
{
    using Ice;

    public enum ServerState
    {
        Inactive,
        Activating,
        Active,
        Deactivating,
        Destroying,
        Destroyed
    }

    public enum ServerActivation
    {
        OnDemand,
        Manual
    }
}
