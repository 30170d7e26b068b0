namespace Epic.Release.Distributed
{
    /// <summary>
    /// Object for deploying custom EpicWebView2 for 3rd party integration
    /// </summary>
    public class EpicWebView2DeploymentResult
    {
        /// <summary>
        /// The deployed idPackageFile that installed EpicWebView2.tpbuild
        /// </summary>
        public int PackageFileId { get; set; }
    }
}
