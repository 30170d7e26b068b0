/*
 * Abstract feature check built on the observable base that supplies SubscribeTo and logging.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    public abstract class FeatureCheckBase : AutomationObservableBase, IFeatureCheck
    {
        public abstract IFeatureResult CheckFeature();
    }
}
