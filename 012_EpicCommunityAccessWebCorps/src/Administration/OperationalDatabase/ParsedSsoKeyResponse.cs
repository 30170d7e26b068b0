namespace Epic.CommunityAccess.WebCorps.Administration.OperationalDatabase
{
    using System;
    using System.Linq;

    /// <summary>
    /// Class to store the ECF link status and sso key response from MyChart EnvironmentEssentials.
    /// </summary>
    [Serializable]
    public class ParsedSsoKeyResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParsedSsoKeyResponse"/> class.
        /// </summary>
        public ParsedSsoKeyResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParsedSsoKeyResponse"/> class.
        /// </summary>
        /// <param name="response">The response from the operational database.</param>
        public ParsedSsoKeyResponse(SsoKeyResponse response)
        {
            // Code must be integer text: null or non-numeric text throws, and no range check is
            // made, so "1" gives Success but "9" gives an undefined status.
            this.Status = (ECLinkStatus)int.Parse(response.Code);
            // Null and empty Messages both yield an empty string, never null.
            if (response.Messages == null || !response.Messages.Any())
            {
                this.Message = string.Empty;

                return;
            }

            // Multiple messages become one per line, e.g. ["a", "b"] gives "a", a newline, then
            // "b".
            this.Message = string.Join(Environment.NewLine, response.Messages);
        }

        /// <summary>
        /// Gets or sets the status of the link response.
        /// </summary>
        public ECLinkStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the message of the link response.
        /// </summary>
        public string Message { get; set; }
    }
}
