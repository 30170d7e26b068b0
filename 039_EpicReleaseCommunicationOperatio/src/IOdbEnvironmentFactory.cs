namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Creates an instance of an <see cref="OdbEnvironment"/> that represents the <paramref name="input"/>.
    /// </summary>
    public interface IOdbEnvironmentFactory
    {
        /// <summary>
        /// Creates a new <see cref="OdbEnvironment"/> that represents the specified <paramref name="input"/>.
        /// </summary>
        OdbEnvironment Create(IOdbEnvironmentInput input);
    }
}
