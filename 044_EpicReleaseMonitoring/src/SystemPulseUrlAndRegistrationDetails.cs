namespace Epic.Release.Monitoring
{
    /// <summary>
    /// A simple class for holding Url and Registration Key.
    /// </summary>
    public class SystemPulseUrlAndRegistrationDetails
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemPulseUrlAndRegistrationDetails"/> class.
        /// </summary>
        /// <param name="url">The url.</param>
        public SystemPulseUrlAndRegistrationDetails(string url)
            : this(url, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemPulseUrlAndRegistrationDetails"/> class.
        /// </summary>
        /// <param name="url">The url.</param>
        /// <param name="registrationKey">The registration key.</param>
        public SystemPulseUrlAndRegistrationDetails(string url, string registrationKey)
        {
            // Neither value is validated. The one-argument constructor gives an empty registration
            // key, not null.
            Url = url;
            RegistrationKey = registrationKey;
        }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the registration key.
        /// </summary>
        /// <value>
        /// The registration key.
        /// </value>
        public string RegistrationKey { get; set; }
    }
}
