using Epic.Release.Versioning;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// One configured environment: its name is used in messages, its ID in the request, and its
    /// version as the expected value.
    /// </summary>
    public class ExpectedEnvironmentMajorVersion : IExpectedEnvironmentMajorVersion
    {
        /// <summary>
        /// Gets or sets the '--displayName' of the environment.
        /// </summary>
        public string EnvironmentName { get; set; }

        /// <summary>
        /// Gets or sets the '--envId' of the environment.
        /// </summary>
        public int EnvironmentId { get; set; }

        /// <summary>
        /// Gets or sets the '--majorVersion' of the environment.
        /// </summary>
        public MajorVersion ExpectedVersion { get; set; }
    }
}
