/*
 * Builds a DotNetRuntimeFeatureCheck from its deserialized input, supplying a real runtime finder
 * and a module finder backed by a RegistryKeyFactory.
 */
using System;
using Epic.Release.Administration;
using Epic.Release.Windows;
using Epic.Release.Administration.Web;

namespace Epic.Release.Distributed.Feature
{
    public class DotNetRuntimeFeatureCheckBuilder : FeatureCheckBuilderBase<DotNetRuntimeFeatureCheckInput>
    {
        public override IFeatureCheck Build(DotNetRuntimeFeatureCheckInput configuration)
        {
            // A null configuration throws before any finder is created.
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            return new DotNetRuntimeFeatureCheck(configuration, new DotNetInstalledRuntimesFinder(), new AspNetCoreModuleFinder(new RegistryKeyFactory()));
        }
    }
}
