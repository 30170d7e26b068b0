/*
 * Carries the values a redirector deployment reads: site, IIS application and pool, directories,
 * optional names and a .NET Core flag. It can be built two ways: the parameterless constructor
 * with setters skips all validation, while the full constructor checks five required strings
 * before assigning anything.
 */
namespace DorroRio.Shell.Distributed.Actions
{
    public class DeployHyperspaceWebRedirectorModel
    {
        /// <summary>
        /// Leaves every string null and the flag false; callers that fill the object through
        /// setters get no required-value checks.
        /// </summary>
        public DeployHyperspaceWebRedirectorModel()
        {
        }

        /// <summary>
        /// Checks run in parameter order, so when several values are missing only the first one is
        /// named in the exception; customizedRedirectorName and monikerApplicationName may be null
        /// or empty.
        /// </summary>
        public DeployHyperspaceWebRedirectorModel(string website,
                                                  string iisAppPath,
                                                  string iisAppPoolName,
                                                  string rootPhysicalDirectory,
                                                  string targetPath,
                                                  string customizedRedirectorName,
                                                  bool isNetCorePackage,
                                                  string monikerApplicationName)
        {
            // Empty strings are treated like null and also raise ArgumentNullException naming the
            // parameter, while whitespace-only strings such as " " pass.
            if (string.IsNullOrEmpty(website))
            {
                throw new System.ArgumentNullException(nameof(website));
            }
            if (string.IsNullOrEmpty(iisAppPath))
            {
                throw new System.ArgumentNullException(nameof(iisAppPath));
            }
            if (string.IsNullOrEmpty(iisAppPoolName))
            {
                throw new System.ArgumentNullException(nameof(iisAppPoolName));
            }
            if (string.IsNullOrEmpty(rootPhysicalDirectory))
            {
                throw new System.ArgumentNullException(nameof(rootPhysicalDirectory));
            }
            if (string.IsNullOrEmpty(targetPath))
            {
                throw new System.ArgumentNullException(nameof(targetPath));
            }
            
            // Properties are assigned only after every check passes, so a rejected call never
            // leaves any of them set.
            WebsiteName = website;
            IisApplicationPath = iisAppPath;
            IisApplicationPoolName = iisAppPoolName;
            RootPhysicalDirectoryPath = rootPhysicalDirectory;
            TargetPath = targetPath;
            CustomizedRedirectorName = customizedRedirectorName;
            IsNetCorePackage = isNetCorePackage;
            MonikerApplicationName = monikerApplicationName;
        }

        public string WebsiteName { get; set; }

        public string IisApplicationPath { get; set; }

        public string IisApplicationPoolName { get; set; }

        public string RootPhysicalDirectoryPath { get; set; }

        public string TargetPath { get; set; }

        public string CustomizedRedirectorName { get; set; }

        public bool IsNetCorePackage { get; set; }

        public string MonikerApplicationName { get; set; }
    }
}
