using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A set of requirements for satisfying a version equal to or greater than a minimum defined value,
    /// and optionally a maximum value.
    /// </summary>
    public class RegistryReferenceTypeVersionRequirements<T> : IRegistryVersionRequirements<T> where T : class, IComparable<T>
    {
        /// <summary>
        /// Gets the minimum value that must be satisfied for the requirement to not be violated.
        /// </summary>
        public T MinimumVersion { get; set; }


        /// <summary>
        /// Gets whether the maximum value is defined.
        /// </summary>
        bool IRegistryVersionRequirements<T>.MaximumVersionDefined => MaximumVersion != null;


        /// <summary>
        /// Gets the maximum value that must be satisfied for the requirement to not be violated, if defined.
        /// </summary>
        public T MaximumVersion { get; set; }


        /// <summary>
        /// Gets whether the minimum compatible value is defined.
        /// </summary>
        bool IRegistryVersionRequirements<T>.MinimumCompatibleVersionDefined => MinimumCompatibleVersion != null;


        /// <summary>
        /// Gets an alternate minimum value that will also allow the requirement to not be violated, if defined.
        /// </summary>
        public T MinimumCompatibleVersion { get; set; }
    }
}
