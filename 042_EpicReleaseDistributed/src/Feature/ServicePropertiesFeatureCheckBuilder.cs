/*
 * Turns service requirements into a ServicePropertiesFeatureCheck. It rejects null and gives each
 * built check its own new ExtendedServiceControllerFactory for looking up the service.
 */
using Epic.Release.Service;
using Epic.Release.Versioning;
using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Builder for building feature checks for Windows service properties.
    /// </summary>
    public class ServicePropertiesFeatureCheckBuilder : FeatureCheckBuilderBase<IServiceRequirements>
    {
        /// <inheritdoc />
        public override IFeatureCheck Build(IServiceRequirements configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }


            return new ServicePropertiesFeatureCheck(configuration, new ExtendedServiceControllerFactory());
        }
    }
}
