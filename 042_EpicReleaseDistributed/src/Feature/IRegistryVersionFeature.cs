namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface representing a registry version feature. Allows for a specific version requirement to be specified
    /// </summary>
    /// <typeparam name="T">
    /// The type of the specified <see cref="IRegistryVersionRequirements{T}"/> in the registry to check against.
    /// </typeparam>
    public interface IRegistryVersionFeature<T> : IRegistryFeature where T : System.IComparable<T>
    {
        /// <summary>
        /// Property to reference the version requirements
        /// </summary>
        IRegistryVersionRequirements<T> VersionRequirements { get; }
    }
}
