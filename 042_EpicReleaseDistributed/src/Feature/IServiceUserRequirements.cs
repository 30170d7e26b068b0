namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface representing windows service user requirements 
    /// </summary>
    public interface IServiceUserRequirements
    {
        /// <summary>
        /// Service user name 
        /// </summary>
        string Username { get; }

        /// <summary>
        /// Password hash
        /// </summary>
        string PasswordHash { get; }
    }
}
