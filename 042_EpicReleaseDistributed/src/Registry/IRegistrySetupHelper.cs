namespace Epic.Release.Distributed.Registry
{
    /// <summary>
    /// Exposes operations for registry base key necessary setup
    /// </summary>
    public interface IRegistrySetupHelper
    {
        /// <summary>
        /// Verifies that the registry keys exist with correct security and ownership.
        /// </summary>
        void EnsureRegistryBaseKeysExistWithNeededSecurity();
    }
}
