namespace DorroRio.Security
{
    /// <summary>
    /// Enum AppType
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// The dot net executable
        /// </summary>
        DotNetExe = 0,
        /// <summary>
        /// The ASP dot net
        /// </summary>
        AspDotNet = 1,
		/// <summary>
        /// Non .Net executable
        /// </summary>
        NonDotNetExe = 2,
    }

}
