namespace DorroRio.PoolManager.Distributed.Actions
{
    using System;

    /// <summary>
    /// A factory for Citrix or VMware test actions.
    /// </summary>
    [Obsolete("Use the new one, but don't remove this")]
    public class TestCitrixOrVmWareFactory : DorroRio.PoolManager.Shared.Distributed.Actions.TestCitrixOrVmWareFactory
    {
    }
}
