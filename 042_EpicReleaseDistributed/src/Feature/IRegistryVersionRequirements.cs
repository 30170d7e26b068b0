using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// An interface representing a registry feature that has version requirements. Currently is specified as a minimum version requirement.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the <see cref="IRegistryVersionRequirements{T}"/>
    /// </typeparam>
    public interface IRegistryVersionRequirements<T> where T : IComparable<T>
    {
        /// <summary>
        /// Property to reference the minimum version requirement
        /// </summary>
        T MinimumVersion { get; }

        /// <summary>
        /// Property to reference the maximum version requirement
        /// </summary>
        T MaximumVersion { get; }

        /// <summary>
        /// Property to reference whether the maximum version has been defined in this object
        /// </summary>
        bool MaximumVersionDefined { get; }

        /// <summary>
        /// Property to reference the minimum compatible version
        /// </summary>
        T MinimumCompatibleVersion { get; }

        /// <summary>
        /// Property to reference if the minimum compatible version was define. If false, <see cref="MinimumCompatibleVersion"/> has no value.
        /// </summary>
        bool MinimumCompatibleVersionDefined { get; }
    }
}
