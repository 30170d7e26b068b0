/*
 * Creates a KuiperCacheServicePermissionsAction from permissions data, using the action's default
 * dependencies.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServicePermissionsActionFactory : ObservableOperationBuilderBase<KuiperCacheServicePermissionsData>
    {
        public override IObservableOperation Build(KuiperCacheServicePermissionsData configuration) => new KuiperCacheServicePermissionsAction(configuration);
    }
}
