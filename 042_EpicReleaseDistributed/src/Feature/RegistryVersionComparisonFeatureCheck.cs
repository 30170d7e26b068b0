using System;
using Epic.Release.Data;
using Epic.Release.Versioning;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A feature check that determines whether a version as specified by a registry
    /// value matches a set of version comparison criteria.
    /// </summary>
    public class RegistryVersionComparisonFeatureCheck<T> : RegistryFeatureCheckBase<T> where T : IComparable<T>
    {
        private readonly IRegistryVersionRequirements<T> _registryVersionRequirements;
        private readonly IVersionDisplayNameProvider<T> _displayNameProvider;
        private readonly RegistryKeyFactory _registryKeyFactory;



        /// <param name="registryVersionRequirements">The version requirements the registry value must meet.</param>
        /// <param name="displayNameProvider">Provides display names for the versions found.</param>
        /// <param name="registryEntryLocation">Specifies the location of the value that should be checked.</param>
        /// <param name="valueConverter">An object type converter capable of converting
        /// from <code>System.Object</code> to the generic type <code>T</code>. Used
        /// to convert the raw value retrieved from the registry into the required type.</param>
        /// <param name="registryKeyFactory">Factory object for instantiating a helper class
        /// responsible for opening a handle to a registry key.</param>
        public RegistryVersionComparisonFeatureCheck(IRegistryVersionRequirements<T> registryVersionRequirements, IVersionDisplayNameProvider<T> displayNameProvider, IRegistryEntryLocation registryEntryLocation, IOneWayTypeConverter<object, T> valueConverter, RegistryKeyFactory registryKeyFactory)
            : base(registryEntryLocation, valueConverter, registryKeyFactory)
        {
            _registryVersionRequirements = registryVersionRequirements ?? throw new ArgumentNullException(nameof(registryVersionRequirements));
            _displayNameProvider = displayNameProvider ?? throw new ArgumentNullException(nameof(displayNameProvider));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }



        /// <inheritdoc />
        public override IFeatureResult CheckFeature()
        {
            //Retrieve the registry value
            if (!TryGetRegistryValue(out var actualVersion))
            {
                //If the registry value does not exist, or cannot be read, the feature has failed
                return new FeatureResult(false);
            }


            //Check whether the actual version is less than the required version
            if (IsLessThanMinimumVersion(actualVersion))
            {
                //Check whether the actual version is greater than or equal to the *minimum compatible* version.
                //If that is the case, this is a good entry from a compatibility standpoint, even though it
                //does not meet our version criteria
                if(IsGreaterThanOrEqualToMinimumCompatibleVersion(actualVersion))
                {
                    OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value {actualVersion}, which is less than the minimum desired version {_registryVersionRequirements.MinimumVersion} but meets the minimum compatible version {_registryVersionRequirements.MinimumCompatibleVersion}.");
                    // A compatible result is still a failure. Only IsCompatible and the display
                    // name distinguish it from an outright miss.
                    return new FeatureResult(false) { IsCompatible = true, DisplayName = _displayNameProvider.GetDisplayName(actualVersion) };
                }

                OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value {actualVersion}, which is less than the minimum version {_registryVersionRequirements.MinimumVersion}.");
                // Reached when the value is below both minimums, or when no compatible minimum is
                // defined. No display name is set.
                return new FeatureResult(false);
            }


            //If a maximum version is defined, check whether the actual version is less than or equal to it
            if (_registryVersionRequirements.MaximumVersionDefined)
            {
                // The maximum is inclusive, so a version equal to it passes.
                if (IsGreaterThanMaximumVersion(actualVersion))
                {
                    OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value {actualVersion}, which is greater than the maximum version {_registryVersionRequirements.MaximumVersion}.");
                    // A value over the maximum fails outright. The compatible minimum offers no
                    // fallback above the range.
                    return new FeatureResult(false);
                }

                OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value {actualVersion}, which is greater than or equal to the minimum version {_registryVersionRequirements.MinimumVersion} and less than or equal to the maximum version {_registryVersionRequirements.MaximumVersion}.");
            }
            else
            {
                OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value {actualVersion}, which is greater than or equal to the minimum version {_registryVersionRequirements.MinimumVersion}.");
            }



            // A display name is attached only to passing and compatible results.
            return new FeatureResult(true) { DisplayName = _displayNameProvider.GetDisplayName(actualVersion) };
        }



        private bool IsLessThanMinimumVersion(T actualVersion)
        {
            // The minimum is always enforced. An unset long minimum is 0, and
            // Version.CompareTo(null) returns 1, so an unset minimum accepts any value.
            return actualVersion.CompareTo(_registryVersionRequirements.MinimumVersion) < 0;
        }



        private bool IsGreaterThanOrEqualToMinimumCompatibleVersion(T actualVersion)
        {
            // The defined flag is tested first because the value-type requirements throw on .Value
            // when unset. "> -1" means actual >= compatible minimum. With minimum 5 and compatible
            // minimum 3: 4 is compatible, 2 fails and 5 passes.
            return (_registryVersionRequirements.MinimumCompatibleVersionDefined && actualVersion.CompareTo(_registryVersionRequirements.MinimumCompatibleVersion) > -1);
        }



        private bool IsGreaterThanMaximumVersion(T actualVersion)
        {
            // Called only when MaximumVersionDefined is true, because the value-type requirements
            // would throw on an unset maximum.
            return actualVersion.CompareTo(_registryVersionRequirements.MaximumVersion) > 0;
        }
    }
}
