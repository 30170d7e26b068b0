using System;
using Epic.Release.Data;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A feature check for features that depend on a registry value being a certain value.
    /// </summary>
    public class RegistryValueEqualityFeatureCheck<T> : RegistryFeatureCheckBase<T> where T : IEquatable<T>
    {
        private readonly T _expectedValue;



        /// <param name="expectedValue">The value the registry value must equal.</param>
        /// <param name="registryEntryLocation">Specifies the location of the value that should be checked.</param>
        /// <param name="valueConverter">An object type converter capable of converting
        /// from <code>System.Object</code> to the generic type <code>T</code>. Used
        /// to convert the raw value retrieved from the registry into the required type.</param>
        /// <param name="registryKeyFactory">Factory object for instantiating a helper class
        /// responsible for opening a handle to a registry key.</param>
        public RegistryValueEqualityFeatureCheck(T expectedValue, IRegistryEntryLocation registryEntryLocation, IOneWayTypeConverter<object, T> valueConverter, RegistryKeyFactory registryKeyFactory)
            : base(registryEntryLocation, valueConverter, registryKeyFactory)
        {
            // Null is rejected because CheckFeature calls Equals on the expected value. For value
            // types this test is always false.
            if (expectedValue == null)
                throw new ArgumentNullException(nameof(expectedValue));

            _expectedValue = expectedValue;
        }



        /// <inheritdoc />
        public override IFeatureResult CheckFeature()
        {
            //Retrieve the registry value
            if (!TryGetRegistryValue(out var actualValue))
            {
                //If the registry value does not exist, or cannot be read, the feature has failed
                return new FeatureResult(false);
            }


            //Check whether our expected value is equal to the actual value
            if (_expectedValue.Equals(actualValue))
            {
                // Equality uses T's own Equals, so strings compare ordinally and case-sensitively:
                // "ABC" does not match "abc".
                OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has expected value {actualValue}.");
                return new FeatureResult(true);
            }

            // A mismatch is a plain failure. Equality checks have no compatible state and set no
            // display name.
            OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value {actualValue}, when we expected {_expectedValue}.");
            return new FeatureResult(false);
        }
    }
}
