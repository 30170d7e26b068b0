using System.ComponentModel;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// Package provider to use
    /// </summary>
    public enum PackageSourceProvider
    {
        /// <summary>
        /// Network file share
        /// </summary>
        [Description("File Share")]
        FileShare = 1,

        /// <summary>
        /// eCommerce CloudFlare CDN
        /// </summary>
        [Description("Cloudflare CDN")]
        CloudflareCdn = 2,

        /// <summary>
        /// Kuiper cache
        /// </summary>
        [Description("Kuiper Cache")]
        Cache = 3,

        /// <summary>
        /// AWS CDN. Code should access Deliver EHN for Nebula EHD in development.
        /// </summary>
        [Description("Nebula CDN")]
        NebulaCdn = 4
    }
}
