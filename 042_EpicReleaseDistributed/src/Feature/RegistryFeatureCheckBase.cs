using System;
using Epic.Release.Data;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Base class for feature checks that depend on existence or non-existence of registry entries.
    /// </summary>
    public abstract class RegistryFeatureCheckBase<T> : FeatureCheckBase
    {
        private readonly IOneWayTypeConverter<object, T> _valueConverter;
        private readonly RegistryKeyFactory _registryKeyFactory;



        /// <summary>
        /// Initializes a new instance of the <see cref="RegistryFeatureCheckBase{T}"/> class.
        /// </summary>
        /// <param name="registryEntryLocation">Specifies the
        /// location of the value that should be checked.</param>
        /// <param name="valueConverter">An object type converter capable of converting
        /// from <code>System.Object</code> to the generic type <code>T</code>. Used
        /// to convert the raw value retrieved from the registry into the required type.</param>
        /// <param name="registryKeyFactory">Factory object for instantiating a helper class
        /// responsible for opening a handle to a registry key.</param>
        protected RegistryFeatureCheckBase(IRegistryEntryLocation registryEntryLocation, IOneWayTypeConverter<object, T> valueConverter, RegistryKeyFactory registryKeyFactory)
        {
            RegistryEntryLocation = registryEntryLocation ?? throw new ArgumentNullException(nameof(registryEntryLocation));
            _valueConverter = valueConverter ?? throw new ArgumentNullException(nameof(valueConverter));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }



        /// <summary>
        /// Information describing the location of the registry value being
        /// checked against.
        /// </summary>
        protected IRegistryEntryLocation RegistryEntryLocation { get; }



        /// <summary>
        /// Tries retrieving the registry value. If the value is retrieved successfully, it is
        /// converted to the appropriate type using the value type converter provided when constructing
        /// this instance.
        /// </summary>
        /// <param name="convertedValue">The converted value.</param>
        /// <returns><code>true</code> if the value existed and could be retrieved and converted;
        /// otherwise, <code>false</code>.</returns>
        protected bool TryGetRegistryValue(out T convertedValue)
        {
            // The default is assigned first because every false return leaves it untouched.
            // Callers must ignore the value when false is returned.
            convertedValue = default(T);

            // The key is disposed on every return path. A null key means the key is absent, which
            // fails the check rather than throwing.
            using (var subKey = _registryKeyFactory.OpenKeyReadOnly(RegistryEntryLocation.KeyLocation))
            {
                if (subKey == null)
                {
                    OnVerbose($"Registry key {RegistryEntryLocation.KeyLocation} not found.");
                    return false;
                }

                var rawValue = subKey.GetValue(RegistryEntryLocation.Name);
                // A null raw value is treated as a missing value, so the converter is never called
                // with null.
                if (rawValue == null)
                {
                    OnVerbose($"Registry value {RegistryEntryLocation.Name} not found in key {RegistryEntryLocation.KeyLocation}.");
                    return false;
                }

                // Any conversion exception is logged together with the raw value and turned into
                // false. A malformed registry entry therefore fails this check without aborting
                // the scan.
                try
                {
                    convertedValue = _valueConverter.ConvertTo(rawValue);
                    return true;
                }
                catch (Exception ex)
                {
                    OnVerbose($"Registry entry {RegistryEntryLocation.Name} in key {RegistryEntryLocation.KeyLocation} has value \"{rawValue}\", which cannot be converted to type {typeof(T).FullName}.");
                    // The exception detail goes only to debug output. Verbose output carries the
                    // raw value and the target type.
                    OnDebug(ex);

                    return false;
                }
            }
        }
    }
}
