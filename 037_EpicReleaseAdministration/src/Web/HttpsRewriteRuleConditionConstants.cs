namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Constants to represent the input the Https rewrite rule
    /// </summary>
    public static class HttpsRewriteRuleConditionConstants
    {
        /// <summary>
        /// Gets the variable defined by IIS
        /// </summary>
        public const string IisDefinedHttpsServerVariable = "{HTTPS}";

        /// <summary>
        /// Gets the condition name
        /// </summary>
        public const string HttpsConditionName = "HTTPS";

        /// <summary>
        /// Gets the HTTPS pattern
        /// </summary>
        public const string HttpsPattern = "ON";

        /// <summary>
        /// Gets the HTTP pattern
        /// </summary>
        public const string HttpPattern = "OFF";
    }
}
