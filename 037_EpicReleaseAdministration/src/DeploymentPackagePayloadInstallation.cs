/*
 * Represents one installed payload folder, optionally paired with a web application, and reads the
 * folder's PackageInfo.config only when EpicPackageConfig is first accessed.
 */
using System;
using System.IO;
using Epic.Release.Administration.Web;
using Epic.Release.IO;

namespace Epic.Release.Administration
{
    public sealed class DeploymentPackagePayloadInstallation
    {
        /// <summary>
        /// Lazy is created with its default thread-safe mode, in which an exception from the
        /// factory is cached and rethrown on every later read.
        /// </summary>
        private readonly Lazy<IPackageInfoCore> _epicPackConfig;

        /// <summary>
        /// Chains to the path-only constructor so the lazy config reader is set up as well.
        /// </summary>
        internal DeploymentPackagePayloadInstallation(string webAppName, string websiteName, string physicalPath) : this(physicalPath)
        {
            WebApplication = new WebApplicationInstallation(physicalPath, webAppName, websiteName);
        }

        internal DeploymentPackagePayloadInstallation(string physicalPath)
        {
            _epicPackConfig = new Lazy<IPackageInfoCore>(() => GetEpicPackConfigLazy(physicalPath));
        }

        /// <summary>
        /// Checks for the file again at read time, so a file that is gone by then raises the
        /// knowledge-base error rather than a factory failure.
        /// </summary>
        private IPackageInfoCore GetEpicPackConfigLazy(string physicalPath)
        {
            string epicPackInfoPath = FileSystemOperations.CombinePath(physicalPath, @"\Config\PackageInfo.config");

            if (!File.Exists(epicPackInfoPath))
            {
                throw Knowledgebase.GetPackageInfoConfigNotFoundError(epicPackInfoPath);
            }

            var factory = new PackageInfoFactory();
            return factory.GetCoreFromFile(epicPackInfoPath);
        }

        public WebApplicationInstallation WebApplication { get; }

        public IPackageInfoCore EpicPackageConfig => _epicPackConfig.Value;

        /// <summary>
        /// A payload without a web application always reports no change.
        /// </summary>
        internal bool Commit()
        {
            return WebApplication != null && WebApplication.Commit();
        }
    }
}
