using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>Contains the algorithm for determining the primary instance</summary>
    internal class InstancePrimaryPackageChecker : AutomationObservableBase
    {
        private readonly string _versionIndependentIisAppName;
        private readonly string _website;

        /// <summary>Initializes a new instance of the InstancePrimaryPackageChecker class.</summary>
        /// <param name="versionIndependentIisAppName">The versionless name of the interconnect package</param>
        /// <param name="website">The website hosting interconnect for the host machine's configured bindings.</param>
        public InstancePrimaryPackageChecker(string versionIndependentIisAppName, string website)
        {
            if (string.IsNullOrEmpty(versionIndependentIisAppName))
                throw new ArgumentNullException(nameof(versionIndependentIisAppName));
            _versionIndependentIisAppName = versionIndependentIisAppName;

            if (string.IsNullOrEmpty(website))
                throw new ArgumentNullException(nameof(website));
            _website = website;
        }

        /// <summary>Gets the version of the registered package (if any).</summary>
        /// <returns>The version of the interconnect package that is already registered</returns>
        /// <remarks>
        /// When the primary instance is determined to be promotable, we attempt to determine its version. By default,
        /// the version number is pulled from the path of the registered primary instance. In the case that a "Primary"
        /// instance has not been registered prior to this installer being run, we use the internal msi pack text version
        /// as the Version in order to determine the registered package.
        /// </remarks>
        public Version GetRegisteredPackageVersion(out string path)
        {
            // Stays empty when no web application is found, so the MSI file search then finds
            // nothing and null is returned.
            path = string.Empty;

            try
            {
                // Looks up the full instance name first, then the plain name. No application under
                // either name means no registered package.
                string webPath = GetWebAppPath(_website, InterconnectDeploymentHelper.GetInstanceFullName(_versionIndependentIisAppName));

                // If there is no version independent IIS app installed then fall back to the original instance name(workaround for M+)
                if (string.IsNullOrEmpty(webPath))
                {
                    webPath = GetWebAppPath(_website, _versionIndependentIisAppName);
                    if (string.IsNullOrEmpty(webPath))
                    {
                        return null;
                    }
                }

                const string WebFolderPath = @"\Web";
                // Assumes the web path ends in "\Web", e.g. "D:\Instances\Foo-1.2\Web" gives
                // "D:\Instances\Foo-1.2". Shorter paths throw and are caught below.
                path = webPath.Substring(0, webPath.Length - WebFolderPath.Length);

                string instanceFolderName = path.Split(Path.PathSeparator).Last();
                string[] instanceNameTokens = instanceFolderName?.Split('-');

                // The folder name needs at least three hyphen-separated tokens, and only the last
                // one is tried as a version.
                if (instanceNameTokens != null && instanceNameTokens.Length > 2)
                {
                    string lastTokenInInstanceName = instanceNameTokens.Last();
                    if (Regex.IsMatch(lastTokenInInstanceName, "[0-9]+(\\.[0-9]+\\.[0-9]+)?")
                        && Version.TryParse(lastTokenInInstanceName, out Version version))
                        return version;
                }
            }
            catch (Exception e)
            {
                OnWarning("An exception occurred when determining the registered version of the instance: " + e.Message);
                OnDebug(e.ToString());
            }
            
            // Reached whenever the folder name gives no version, including after an exception, so
            // the MSIPackVersion files are the fallback.
            return SearchForMsiVersionTxt(path);
        }
        /// <summary>
        /// Virtual, as are the two directory helpers below, so IIS and file system access can be
        /// substituted.
        /// </summary>
        internal virtual string GetWebAppPath(string website, string webAppName)
        {
            return IisFunctions.GetApplicationPath(website, webAppName);
        }

        private Version SearchForMsiVersionTxt(string path)
        {
            if (IsPathEmptyOrNotExist(path))
                return null;

            // Starts at 0.0.0 and keeps the highest parsed version. A result with major 0 counts
            // as no version and returns null.
            Version version = new Version(0, 0, 0);
            var txtFiles = GetMsiPackTextFileNames(path);
            foreach (string file in txtFiles)
            {
                Version parsedVersion = ProcessNameAndGetVersion(file);
                if (parsedVersion != null && parsedVersion > version)
                {
                    version = parsedVersion;
                }
            }

            return version.Major == 0 ? null : version;
        }

        internal virtual bool IsPathEmptyOrNotExist(string path)
        {
            return string.IsNullOrEmpty(path) || !Directory.Exists(path);
        }

        internal virtual System.Collections.Generic.IEnumerable<string> GetMsiPackTextFileNames(string path)
        {
            return Directory.EnumerateFiles(path, @"MSIPackVersion-*.txt");
        }

        private Version ProcessNameAndGetVersion(string file)
        {
            // Only names with exactly one hyphen parse, e.g. "MSIPackVersion-10.2.3" gives 10.2.3.
            // A name with more hyphens is skipped.
            string[] tokens = Path.GetFileNameWithoutExtension(file)?.Split('-');
            if (tokens != null
                && tokens.Length == 2
                && tokens[1].Length > 0)
            {
                return new Version(tokens[1]);
            }
            return null;
        }
    }
}
