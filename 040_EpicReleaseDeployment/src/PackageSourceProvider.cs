using System.ComponentModel;

namespace Epic.Release.Deployment
{
    /// <summary>
    ///     Describes a provider for EPP packages.
    /// </summary>
    public enum PackageSourceProvider
    {
        /// <summary>
        ///     The file share.
        /// </summary>
        [Description("File Share")] FileShare = 1,

        /// <summary>
        ///     The cloudflare CDN.
        /// </summary>
        [Description("Cloudflare CDN")] CloudflareCdn = 2,

        /// <summary>
        ///     The cache.
        /// </summary>
        [Description("Kuiper Cache")] Cache = 3,

        /// <summary>
        ///     The nebula CDN.
        /// </summary>
        [Description("CDN")] NebulaCdn = 4
    }
}
