/*
 * Builds an IIS application host check whose sole requirement is the ServiceModel35 configuration
 * verifier.
 */
using Epic.Release.Administration.Web;

namespace Epic.Release.Distributed.Feature
{
    public class IisServiceModel35FeatureCheckBuilder : FeatureCheckBuilderBase
    {
        public override IFeatureCheck Build()
        {
            return new IisApplicationHostSettingFeatureCheck(new ServiceModel35ConfigurationVerifier());
        }
    }
}
