namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// A check states whether it applies to a resource, then runs at a requested level of detail.
    /// </summary>
    public interface ICheck
    {
        /// <summary>
        /// This is used to restrict the ability to add a trigger of this type to a set of appropriate resource attributes or resource types.
        /// </summary>
        /// <returns>True if this check is supported on all possible resources due to its attributes or types</returns>
        bool IsCheckSupported();

        /// <summary>
        /// The level is a power of two, so callers can pass one level.
        /// </summary>
        ResultFromCheck DoCheck(LevelOfDetail level);
    }
}
