/*
 * Creates a KuiperCacheServiceCacheConfigAction from its config data using the action's default
 * dependencies.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceCacheConfigActionFactory : ObservableOperationBuilderBase<KuiperCacheServiceCacheConfigData>
    {
        public override IObservableOperation Build(KuiperCacheServiceCacheConfigData configuration) => new KuiperCacheServiceCacheConfigAction(configuration);
    }
}
