namespace DorroRio.PoolManager.Distributed.Actions
{
    using System;

    /// <summary>
    /// A factory for Horizon View test actions.
    /// </summary>
    [Obsolete("Use the new one, but don't remove this")]
    public class TestHorizonViewFactory : DorroRio.PoolManager.Shared.Distributed.Actions.TestHorizonViewFactory
    {
    }
}
