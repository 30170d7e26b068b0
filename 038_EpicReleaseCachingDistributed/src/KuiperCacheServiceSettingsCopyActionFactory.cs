/*
 * Builder that turns a settings-copy configuration into a settings-copy action; a null
 * configuration makes the action's constructor throw.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceSettingsCopyActionFactory : ObservableOperationBuilderBase<KuiperCacheServiceSettingsCopyData>
    {
        public override IObservableOperation Build(KuiperCacheServiceSettingsCopyData configuration)
        {
            return new KuiperCacheServiceSettingsCopyAction(configuration);
        }
    }
}
