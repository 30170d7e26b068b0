namespace Epic.Release.Administration
{
    /// <summary>
    /// Defines the compression types for a package.
    /// </summary>
    public enum PackageCompressionType
    {
        /// <summary>
        /// The Web Deploy compression method.
        /// </summary>
        WebDeploy = 1,

        /// <summary>
        /// The .zip compression method.
        /// </summary>
        Zip = 2
    }
}
