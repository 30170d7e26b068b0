/*
 * Base for package configurations that carry a serialized feature-check specification. The
 * specification must be non-null at construction and cannot be replaced afterwards.
 */
using Epic.Release.Data;
using System;

namespace Epic.Release.Distributed.Deployment
{
    public abstract class FeatureInstallerConfigurationBase : IFeaturePackageConfiguration
    {
        protected FeatureInstallerConfigurationBase(SerializedBuilderSpecification featureCheckConfiguration)
        {
            FeatureCheckConfiguration = featureCheckConfiguration ?? throw new ArgumentNullException(nameof(featureCheckConfiguration));
        }

        public SerializedBuilderSpecification FeatureCheckConfiguration { get; }
    }
}
