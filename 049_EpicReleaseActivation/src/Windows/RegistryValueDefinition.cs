using System;
using Microsoft.Win32;

namespace Epic.Release.Activation.Windows
{
    /// <summary>
    /// Describes a Windows registry value definition.
    /// </summary>
    public class RegistryValueDefinition : IRegistryValueDefinition
    {
        /// <summary>
        /// Creates an instance of this class that removes the named value from its parent key.
        /// </summary>
        /// <param name="name">
        /// The name of the value to be removed.
        /// </param>
        /// <returns>
        /// The new registry value definition instance.
        /// </returns>
        public static RegistryValueDefinition CreateRemoveValueDefinition(string name)
        {
            // Remove definitions leave Value null and ValueKind at its default value, since
            // activation only deletes the value by name.
            return new RegistryValueDefinition(name, true);
        }

        /// <summary>
        /// Instantiates an instance of <see cref="RegistryValueDefinition"/> with the specified parameters.
        /// </summary>
        /// <param name="name">
        /// The name of the value to create or update.
        /// </param>
        /// <param name="value">
        /// The value data.
        /// </param>
        /// <param name="valueKind">
        /// The kind of value data.
        /// </param>
        public RegistryValueDefinition(string name, object value, RegistryValueKind valueKind)
            : this(name, false)
        {
            // Null data is rejected for set definitions. Only remove definitions carry no data.
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // The kind is only checked for being a defined member. It is not checked against the
            // type of the value data.
            if (!Enum.IsDefined(typeof(RegistryValueKind), valueKind))
            {
                throw new ArgumentOutOfRangeException(nameof(valueKind), valueKind, "The value kind must be a supported registry value kind.");
            }

            Value = value;
            ValueKind = valueKind;
        }

        /// <summary>
        /// Rebuilds a definition from its JSON: a remove definition, or a set definition with the set checks.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        private RegistryValueDefinition(string name, bool removeValue, object value, RegistryValueKind valueKind)
            : this(name, removeValue)
        {
            if (!removeValue)
            {
                var definition = new RegistryValueDefinition(name, value, valueKind);
                Value = definition.Value;
                ValueKind = definition.ValueKind;
            }
        }

        private RegistryValueDefinition(string name, bool removeValue)
        {
            // Only null is rejected, so any other name is passed to the registry unchanged.
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            Name = name;
            RemoveValue = removeValue;
        }

        /// <summary>
        /// Gets the name of this value definition.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Whether to remove the value represented by this definition from its parent.
        /// </summary>
        public bool RemoveValue { get; }

        /// <summary>
        /// Gets the value data for this definition.
        /// </summary>
        public object Value { get; }

        /// <summary>
        /// Gets the kind of value this definition represents.
        /// </summary>
        public RegistryValueKind ValueKind { get; }
    }
}
