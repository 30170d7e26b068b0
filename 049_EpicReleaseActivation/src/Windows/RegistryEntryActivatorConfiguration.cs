using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Windows;

namespace Epic.Release.Activation.Windows
{
    /// <summary>
    /// Provides configuration for the <see cref="RegistryEntryActivator"/> component.
    /// </summary>
    public class RegistryEntryActivatorConfiguration : IRegistryEntryActivatorConfiguration
    {
        /// <summary>
        /// Instantiates an instance of <see cref="RegistryEntryActivatorConfiguration"/> with the specified
        /// <paramref name="keyDefinitions"/>.
        /// </summary>
        /// <param name="keyDefinitions">
        /// The registry key definitions for this configuration.
        /// </param>
        public RegistryEntryActivatorConfiguration(params IRegistryKeyDefinition[] keyDefinitions)
        {
            // A null array and null entries are rejected here so the activator can iterate without
            // null checks. An empty array is allowed and produces a warning at activation.
            if (keyDefinitions == null)
            {
                throw new ArgumentNullException(nameof(keyDefinitions));
            }

            if (keyDefinitions.Any(key => key == null))
            {
                throw new ArgumentException("None of the registry key definitions may be null.");
            }

            KeyDefinitions = keyDefinitions;
        }

        /// <summary>
        /// Provides the registry key definitions for this configuration instance.
        /// </summary>
        public IReadOnlyCollection<IRegistryKeyDefinition> KeyDefinitions { get; }
    }
}
