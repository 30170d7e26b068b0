/*
 * Builds a WindowsFeatureCheck from the configured identifiers. A null or empty identifier list
 * makes the check's constructor throw.
 */
using System;

namespace Epic.Release.Distributed.Feature
{
    public class WindowsFeatureCheckBuilder : FeatureCheckBuilderBase<IWindowsFeatureConfiguration>
    {
        public override IFeatureCheck Build(IWindowsFeatureConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            return new WindowsFeatureCheck(configuration.FeatureIdentifiers);
        }
    }
}
