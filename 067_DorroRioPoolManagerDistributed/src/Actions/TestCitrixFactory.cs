namespace DorroRio.PoolManager.Distributed.Actions
{
    using System;

    /// <summary>
    /// A factory for Citrix test actions.
    /// </summary>
    [Obsolete("Use the new one, but don't remove this")]
    public class TestCitrixFactory : DorroRio.PoolManager.Shared.Distributed.Actions.TestCitrixFactory
    {
    }
}
