namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Options for https:80 or https:443 setting when using rewrite.
    /// </summary>
    public enum SslFlagOptions
    {
        /// <summary>
        /// Don't set
        /// </summary>
        None = 0,
        /// <summary>
        /// Set https:80 or https:443
        /// </summary>
        Ssl = 1,
        /// <summary>
        /// Do not set server:port
        /// </summary>
        Skip = 2
    }
}
