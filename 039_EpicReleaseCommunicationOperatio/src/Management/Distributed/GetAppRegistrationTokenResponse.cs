namespace Epic.Release.Management.Distributed
{
    /// <summary>
    /// The management server's answer to an agent asking for a client registration token: the token an application's
    /// publish definition produced, or why there is none.
    /// </summary>
    public class GetAppRegistrationTokenResponse
    {
        /// <summary>
        /// True when <see cref="RegistrationToken"/> holds a token.
        /// </summary>
        public bool Succeeded { get; set; }

        /// <summary>
        /// True when the environment cannot hand out registration tokens for the application.
        /// </summary>
        public bool EnvironmentUnsupported { get; set; }

        public string RegistrationToken { get; set; }
    }
}
