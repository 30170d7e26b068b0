using Epic.Release.Distributed.WebRequests;
using System;

namespace Epic.Release.Distributed.OAuth2
{
    [Serializable]
    public class AccessTokenPayload
    {
        /// <summary>
        /// This object represents the data that are used to ensure the AccessToken is still valid for the agent.
        /// </summary>
        public AccessTokenPayload() { }

        /// <summary>
        /// This object represents the data that are used to ensure the AccessToken is still valid for the agent.
        /// </summary>
        /// <param name="utcNow"></param>
        public AccessTokenPayload(DateTime utcNow)
        {
            // Generate the expiration counter now
            TimeSpan time = utcNow - ApiConfig.UnixEpoch;
            // Expiry is now plus Globals.AuthenticationDuration, counted from the Unix epoch. For
            // example, utcNow 1000 seconds after the epoch with a 3600-second duration gives 4600.
            time = time.Add(Globals.AuthenticationDuration);
            // The cast drops any fractional second. Subtraction ignores DateTimeKind, so a local
            // time passed as utcNow shifts the expiry by the UTC offset.
            ExpirationInSeconds = (long)time.TotalSeconds; 
        }

        /// <summary>
        /// Gets or sets the expiration time in seconds for the authentication token.
        /// This is based off of the Unix Epoch time of January 1, 1970 12:00:00 AM +0 GMT.
        /// </summary>
        public Int64 ExpirationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets this value.
        /// </summary>
        public Guid ClientGuid { get; set; }

        /// <summary>
        /// Gets or sets this value.
        /// </summary>
        public string ClientVersion { get; set; }

        /// <summary>
        /// Gets or sets this value.
        /// </summary>
        public string SourceRevision { get; set; }
    }
}
