using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A registry feature whose version may be determined from a registry value.
    /// This is generally for registry values of the dotted number string type. For values that represent scalar
    /// numbers (e.g., 462), use <code>RegistryValueTypeVersionFeature</code> instead.
    /// </summary>
    public class RegistryReferenceTypeVersionFeature<T> : RegistryFeature, IRegistryVersionFeature<T> where T : class, IComparable<T>
    {
        /// <summary>
        /// Gets a value that can be used to compare against to determine whether this feature has been met.
        /// </summary>
        public RegistryReferenceTypeVersionRequirements<T> VersionRequirements { get; set; } = new RegistryReferenceTypeVersionRequirements<T>();
        /// <summary>
        /// Dotted versions deserialize into reference-type requirements. There a missing maximum or
        /// compatible minimum stays null and reports as undefined through the interface.
        /// </summary>
        IRegistryVersionRequirements<T> IRegistryVersionFeature<T>.VersionRequirements => VersionRequirements;
    }
}
