/*
 * Creates a KuiperCacheServiceCleanupAction from cleanup data with the action's default
 * dependencies.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCleanupActionFactory : ObservableOperationBuilderBase<KuiperCacheServiceCleanupData>
    {
        public override IObservableOperation Build(KuiperCacheServiceCleanupData configuration) => new KuiperCacheServiceCleanupAction(configuration);
    }
}
