using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A registry feature whose version may be determined from a registry value.
    /// </summary>
    public class RegistryValueTypeVersionFeature<T> : RegistryFeature, IRegistryVersionFeature<T> where T : struct, IComparable<T>
    {
        /// <summary>
        /// Gets a value that can be used to compare against to determine whether this feature has been met.
        /// </summary>
        public RegistryValueTypeVersionRequirements<T> VersionRequirements { get; set; } = new RegistryValueTypeVersionRequirements<T>();
        /// <summary>
        /// Exposes the concrete requirements through the interface. The XML carries long? bounds,
        /// while checks see only IRegistryVersionRequirements&lt;T&gt;.
        /// </summary>
        IRegistryVersionRequirements<T> IRegistryVersionFeature<T>.VersionRequirements => VersionRequirements;
    }
}
