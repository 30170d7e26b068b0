using System;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Defines a series of products linked by an UpgradeCode
    /// </summary>
    /// <remarks>
    /// Requirement:
    /// 
    /// All products that upgrade MinCompatibleInstaller should have already been installed from
    /// a setup that installed ALL the components that are now required (setup that installed
    /// PreReqVersion). This is required so that product uninstall will always uninstall any new sub-
    /// components that were added in future product builds. Consider:
    ///
    /// Build 1: installs (comp1 and comp2)
    ///   Build 2: upgrades Build 1 (installs comp1, comp2 and comp3). **But build 2 setup fails to even copy comp3
    ///     onto the disk**, so the registry entries are not consistent.
    ///     if user uninstalls Build 2, comp3 will not be removed because it's registered under Build 1, plus will still
    ///     have files on the disk.
    /// 
    /// So the fundamental assumption is that all future product builds will install everything in the current build
    /// (with checks to make sure what's "everything").
    /// </remarks>
    public class MsiSeriesDefinition : IMsiSeriesDefinition
    {
        /// <summary>
        /// Products in the series are found by this UpgradeCode through Windows Installer related
        /// products.
        /// </summary>
        public Guid UpgradeCode { get; set; }
        /// <summary>
        /// The version a product must reach to count as fully installed.
        /// </summary>
        public Version MinimumProductVersion { get; set; }

        private Version _minimumCompatibleVersion;
        /// <summary>
        /// When this is never set, it falls back to MinimumProductVersion. Then no installed
        /// version can be Compatible without also being Installed.
        /// </summary>
        public Version MinimumCompatibleVersion
        {
            // Setting null restores the fallback. If both values are null, the getter returns
            // null.
            get { return _minimumCompatibleVersion ?? MinimumProductVersion; }
            set { _minimumCompatibleVersion = value; }
        }
    }
}
