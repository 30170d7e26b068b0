using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// How a class or property is synchronized with the client; flags that combine.
    /// </summary>
    [Flags]
    public enum ClientSynchronizationMode
    {
        None = 0,
        Ignore = None,
        ClassicOnly = 1,
        NewOnlyExcludePathwayDeployments = 2,
        Lite = 4,
        Serialize = 8,
        CompressionOnlyEnum = 16,
    }

    /// <summary>
    /// How a class or property is synchronized with the database; flags that combine.
    /// </summary>
    [Flags]
    public enum DatabaseSynchronizationMode
    {
        None = 0,
        NotSynchronized = None,
        Clientside = 1,
        Serverside = 2,
        ClientAndServerside = Clientside | Serverside,
        Helper = 4,
        ClassicOnly = 8,
        PBPSOnly = 16,
        Always = 32,
    }

    /// <summary>
    /// How a synchronized property is retrieved.
    /// </summary>
    public enum RetrieveBehavior
    {
    }

    /// <summary>
    /// How a synchronized class is stored.
    /// </summary>
    public enum StoreBehavior
    {
    }

    /// <summary>
    /// What changes the client may make to a synchronized property.
    /// </summary>
    public enum ClientChangePermissions
    {
    }

    /// <summary>
    /// How the client resolves a reference held by a synchronized property.
    /// </summary>
    public enum ClientReferenceResolution
    {
    }
}
