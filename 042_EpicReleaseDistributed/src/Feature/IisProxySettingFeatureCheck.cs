/*
 * Reports whether IIS proxying is enabled, as a single feature result taken from the injected IIS
 * operations.
 */
using System;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    public class IisProxySettingFeatureCheck : FeatureCheckBase
    {
        private readonly IIisOperations _iisOperations;

        public IisProxySettingFeatureCheck(IIisOperations iisOperations)
        {
            _iisOperations = iisOperations ?? throw new ArgumentNullException(nameof(iisOperations));
        }

        public override IFeatureResult CheckFeature()
        {
            // The subscription lasts only for the one IsProxyEnabled call, whose boolean becomes
            // the result directly.
            using (SubscribeTo(_iisOperations))
            {
                return new FeatureResult(_iisOperations.IsProxyEnabled());
            }
        }
    }
}
