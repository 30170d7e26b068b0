namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface representing a registry file feature. Allows for a specific registry value to be required.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the specified value in the registry to check against.
    /// </typeparam>
    public interface IRegistryValueFeature<T> : IRegistryFeature where T : System.IEquatable<T>
    {
        /// <summary>
        /// The required value that must be in the registry
        /// </summary>
        T RequiredValue { get; }
    }
}
