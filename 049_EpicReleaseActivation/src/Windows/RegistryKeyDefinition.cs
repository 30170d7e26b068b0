using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Epic.Release.Activation.Windows
{
    /// <summary>
    /// Describes a registry key to be managed by activation.
    /// </summary>
    public class RegistryKeyDefinition : IRegistryKeyDefinition
    {
        /// <summary>
        /// Instantiates an instance of <see cref="RegistryKeyDefinition"/> with the specified parameters.
        /// </summary>
        /// <param name="hive">
        /// The predefined registry hive to use.
        /// </param>
        /// <param name="view">
        /// The registry view to use for the registry key.
        /// </param>
        /// <param name="path">
        /// The path to the registry key.
        /// </param>
        /// <param name="values">
        /// The collection of value definitions.
        /// </param>
        public RegistryKeyDefinition(RegistryHive hive, RegistryView view, string path, params IRegistryValueDefinition[] values)
        {
            // Enum.IsDefined rejects an integer cast to the enum that names no member.
            if (!Enum.IsDefined(typeof(RegistryHive), hive))
            {
                throw new ArgumentOutOfRangeException(nameof(hive), hive, "The hive must be a defined registry hive.");
            }

            if (!Enum.IsDefined(typeof(RegistryView), view))
            {
                throw new ArgumentOutOfRangeException(nameof(view), view, "The registry view must be defined.");
            }

            // Whitespace-only paths are rejected along with null and empty ones.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(nameof(path));
            }

            // An empty values array is allowed, in which case the key is only created or removed.
            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Null entries are rejected here so activation can iterate the values without checking
            // each one.
            if (values.Any(val => val == null))
            {
                throw new ArgumentException("None of the registry value definitions may be null.");
            }

            Hive = hive;
            View = view;
            Path = path;
            Values = values;
        }

        /// <summary>
        /// Gets the predefined registry hive to use.
        /// </summary>
        public RegistryHive Hive { get; }

        /// <summary>
        /// Gets the registry view to use for the registry key.
        /// </summary>
        public RegistryView View { get; }

        /// <summary>
        /// Gets the path to the registry key.
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Whether the registry key and all values should be removed.
        /// </summary>
        /// <remarks>Used for activation processing.</remarks>
        public bool RemoveKey { get; set; }

        /// <summary>
        /// Gets Windows registry entry value definitions.
        /// </summary>
        public IReadOnlyCollection<IRegistryValueDefinition> Values { get; }
    }
}
