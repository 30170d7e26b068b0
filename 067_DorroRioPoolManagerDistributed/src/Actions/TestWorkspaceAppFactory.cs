namespace DorroRio.PoolManager.Distributed.Actions
{
    using System;

    /// <summary>
    /// A factory for Workspace App test actions.
    /// </summary>
    [Obsolete("Use the new one, but don't remove this")]
    public class TestWorkspaceAppFactory : DorroRio.PoolManager.Shared.Distributed.Actions.TestWorkspaceAppFactory
    {
    }
}
