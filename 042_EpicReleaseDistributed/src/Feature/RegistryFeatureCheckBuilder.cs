using Epic.Release.Data;
using Epic.Release.Versioning;
using System;
using System.Collections.Generic;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Builder for building feature checks that depend on existence or non-existence
    /// of registry values.
    /// </summary>
    public class RegistryFeatureCheckBuilder : FeatureCheckBuilderBase<IRegistryFeatureInstallationDefinition>
    {
        /// <inheritdoc />
        public override IFeatureCheck Build(IRegistryFeatureInstallationDefinition configuration)
        {
            if(configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // Checks are added in a fixed order: specific integer values, integer versions, dotted
            // versions, then specific strings.
            var featureChecks = new List<IFeatureCheck>();



            //A single instance of the integer value converter and the registry key factory can be shared,
            //because they do not depend on the data being converted
            var integerValueConverter = new IntegerRegistryValueConverter();
            var registryKeyFactory = new RegistryKeyFactory();



            //Set up feature checks for each "specific integer value" definition
            foreach (var registryValueFeature in configuration.SpecificIntegerValueEntries)
            {
                featureChecks.Add(new RegistryValueEqualityFeatureCheck<long>(registryValueFeature.RequiredValue, registryValueFeature.EntryLocation, integerValueConverter, registryKeyFactory));
            }


            //Cache the integer display name provider for reuse when instantiating the feature checks below
            var integerDisplayNameProvider = GetIntegerDisplayNameProvider();

            //Translate entries from the "integer version entries" collection into corresponding feature checks
            foreach (var registryVersionFeature in configuration.IntegerVersionEntries)
            {
                featureChecks.Add(new RegistryVersionComparisonFeatureCheck<long>(registryVersionFeature.VersionRequirements, integerDisplayNameProvider, registryVersionFeature.EntryLocation, integerValueConverter, registryKeyFactory));
            }



            //Cache the version display name provider and the versioning value converter for reuse when instantiating the feature checks below
            var versionDisplayNameProvider = GetVersionDisplayNameProvider();
            // Dotted entries are parsed with Version.Parse, so a value that is not a dotted
            // version fails conversion and therefore the check.
            var versioningValueConverter = new VersionRegistryValueConverter();

            //Translate entries from the "dotted version entries" collection into corresponding feature checks
            foreach (var registryVersionFeature in configuration.DottedVersionEntries)
            {
                featureChecks.Add(new RegistryVersionComparisonFeatureCheck<Version>(registryVersionFeature.VersionRequirements, versionDisplayNameProvider, registryVersionFeature.EntryLocation, versioningValueConverter, registryKeyFactory));
            }


            //Translate entries in the "specific string value entries" collection into feature checks
            foreach (var registryValueFeature in configuration.SpecificStringValueEntries)
            {
                // A new string converter is created for each entry, unlike the shared integer and
                // version converters.
                featureChecks.Add(new RegistryValueEqualityFeatureCheck<string>(registryValueFeature.RequiredValue, registryValueFeature.EntryLocation, new StringRegistryValueConverter(), registryKeyFactory));
            }


            //If there's only one feature check, return it directly. Otherwise, return a composite feature check
            if(featureChecks.Count == 1)
            {
                // A single check is returned unwrapped. Zero or several checks go into a
                // CompositeFeatureCheck, so an empty definition still yields a composite with no
                // children.
                return featureChecks[0];
            }
            return new CompositeFeatureCheck(featureChecks);
        }



        /// <summary>
        /// Gets an <see cref="IVersionDisplayNameProvider{T}"/> instance appropriate for integer versions.
        /// </summary>
        protected virtual IVersionDisplayNameProvider<long> GetIntegerDisplayNameProvider()
        {
            // Virtual so that subclasses can supply names for integer versions.
            // NetFrameworkFeatureCheckBuilder overrides this one.
            return new EmptyDisplayNameProvider<long>();
        }


        /// <summary>
        /// Gets an <see cref="IVersionDisplayNameProvider{T}"/> instance appropriate for version representations.
        /// </summary>
        protected virtual IVersionDisplayNameProvider<Version> GetVersionDisplayNameProvider()
        {
            // NetFrameworkFeatureCheckBuilder does not override this, so dotted versions get no
            // display names there either.
            return new EmptyDisplayNameProvider<Version>();
        }
    }
}
