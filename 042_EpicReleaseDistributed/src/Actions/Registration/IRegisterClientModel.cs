using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// Interface to hold registration data for authenticating with the server
    /// </summary>
    public interface IRegisterClientModel
    {
        /// <summary>
        /// Gets or sets the environment ID.
        /// </summary>
        int EnvironmentId { get; set; }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        string ApplicationName { get; set; }
    }
}
