namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// The platform type the web application is based on.
    /// </summary>
    public enum WebApplicationPlatformType
    {
        /// <summary>
        /// The .NET Framework Platform
        /// </summary>
        Framework,
        /// <summary>
        /// .NET Core on Windows 
        /// </summary>
        CoreWindows
    }
}
