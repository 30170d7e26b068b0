/*
 * Builds the IIS proxy check over IIS operations that are given a factory creating a new
 * ServerManagerAdapter.
 */
using Epic.Release.Administration.Web;

namespace Epic.Release.Distributed.Feature
{
    public class IisProxySettingFeatureCheckBuilder : FeatureCheckBuilderBase
    {
        public override IFeatureCheck Build()
        {
            return new IisProxySettingFeatureCheck(new IisOperations(() => new ServerManagerAdapter()));
        }
    }
}
