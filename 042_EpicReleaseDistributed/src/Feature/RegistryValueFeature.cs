using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A registry feature whose value may be checked against a fixed, required value.
    /// </summary>
    public class RegistryValueFeature<T> : RegistryFeature, IRegistryValueFeature<T> where T : IEquatable<T>
    {
        /// <summary>
        /// Gets or sets the value the registry value must equal.
        /// </summary>
        public T RequiredValue { get; set; }
    }
}
