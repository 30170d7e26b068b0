using System;
using System.Collections.Generic;

using Epic.Release.Data;
using Epic.Release.Diagnostics;

using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Operations for managing paths in IIS.
    /// </summary>
    public class IisPathOperations : AutomationObservableBase, IIisPathOperations
    {
        #region Change Application Paths

        /// <summary>
        /// Sets a new physical path for an Application.
        /// [Adapted from Microsoft.Web.Administration.Application.Path Property docs](https://learn.microsoft.com/en-us/iis/configuration/system.applicationhost/sites/site/application/#applicationPath)
        /// </summary>
        /// <param name="website">The website containing the application</param>
        /// <param name="application">The application</param>
        /// <param name="physicalPath">The new physical path</param>
        /// <returns>True or false depending upon if the move was successful or not</returns>
        public bool ChangeApplicationPhysicalPath(string website, string application, string physicalPath)
        {
            // Any exception, including one from the commit, is reported through the Knowledgebase
            // error and returns false.
            try
            {
                // Each call opens its own ServerManager. Changes persist only through
                // CommitChanges below.
                using (var serverManager = new ServerManager())
                {
                    //Get the target site
                    var targetSite = serverManager.Sites[website];

                    if (targetSite == null)
                    {
                        OnDebug($"Site {website} could not be found, and thus its physical path could not be changed");
                        return false;
                    }

                    // Normalizing lets "app", "/app" and "app/" all find the application keyed
                    // "/app".
                    string targetPath = EnsureValidPathString(application);
                    var targetApplication = targetSite.Applications[targetPath];
                    // The count check keeps the "/" lookup below from running against an
                    // application that has no virtual directories.
                    if (targetApplication == null || targetApplication.VirtualDirectories.Count == 0)
                    {
                        OnDebug($"Application {targetPath} could not be found, and thus its physical path could not be changed");
                        return false;
                    }

                    // The root virtual directory is always named "/", otherwise it would be a normal virtual directory.  Since all IIS applications must have a virtual directory, this should be set.
                    targetApplication.VirtualDirectories["/"].PhysicalPath = physicalPath;

                    serverManager.CommitChanges();

                    OnDebug($"Site {application} has had its physical path changed to {physicalPath}");
                    return true;
                }
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetUnableToChangeApplicationPhysicalPathError(application, new LegacyObserverException(e.Message, e)));
                return false;
            }
        }

        /// <summary>
        /// Gets the physical path of an application.
        /// [Adapted from Microsoft.Web.Administration.Application.Path Property docs](https://learn.microsoft.com/en-us/iis/configuration/system.applicationhost/sites/site/application/#applicationPath)
        /// </summary>
        /// <param name="website">The website containing the application</param>
        /// <param name="application">The application</param>
        /// <param name="physicalPath">thee physical path</param>
        /// <returns>True or false depending upon if the fetch was successful or not</returns>
        public bool GetApplicationPhysicalPath(string website, string application, out string physicalPath)
        {
            // The out value stays an empty string on every failure path.
            physicalPath = String.Empty;
            try
            {
                using (var serverManager = new ServerManager())
                {
                    //Get the target site
                    var targetSite = serverManager.Sites[website];

                    if (targetSite == null)
                    {
                        OnDebug($"Site {website} could not be found, and thus its physical path could not be determined");
                        return false;
                    }

                    string targetPath = EnsureValidPathString(application);
                    var targetApplication = targetSite.Applications[targetPath];
                    if (targetApplication == null || targetApplication.VirtualDirectories.Count == 0)
                    {
                        OnDebug($"Application {targetPath} could not be found, and thus its physical path could not be determined");
                        return false;
                    }

                    // The root virtual directory is always named "/", otherwise it would be a normal virtual directory.  Since all IIS applications must have a virtual directory, this should be set.
                    physicalPath = targetApplication.VirtualDirectories["/"].PhysicalPath;

                    return true;
                }
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetUnableToDetermineApplicationPhysicalPathError(application, new LegacyObserverException(e.Message, e)));
                return false;
            }
        }

        /// <summary>
        /// Ensures the specified path is valid and returns the fixed string.
        /// </summary>
        /// <param name="inputPath">The path you wish to validate</param>
        /// <returns>Returns the formatted path (if needed).</returns>
        public string EnsureValidPathString(string inputPath)
        {
            string oldPath = inputPath;

            //Ensure an input of *no path* or the root directory is returned as a single slash
            if (String.IsNullOrEmpty(inputPath) || inputPath == "/")
            {
                return "/";
            }

            // Examples: "app" becomes "/app", "app/" becomes "/app", and "/a/b/" becomes "/a/b".
            // Only one trailing slash is removed.
            if (!inputPath.StartsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                inputPath = "/" + inputPath;
            }

            if (inputPath.EndsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                inputPath = inputPath.Remove(inputPath.Length - 1);
            }

            // A debug message is written only when formatting actually changed the input.
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, inputPath, oldPath, true))
            {
                OnDebug($"IIS path string {oldPath} formatted to {inputPath}");
            }

            return inputPath;
        }

        #endregion

        #region AllowSubDirConfig setting

        /// <summary>
        /// Gets the value of the allowSubDirConfig setting for an application programmatically instead of by calling appcmd.  This function is the same as running the Test-IisConfiguration PowerShell cmdlet followed by executing "appcmd list apps /xml".
        /// </summary>
        /// <param name="serverManager">The server manager</param>
        /// <param name="webSite">The web site</param>
        /// <param name="application">The application</param>
        /// <returns></returns>
        public bool? GetAllowSubDirConfig(ServerManager serverManager, string webSite, string application)
        {
            // The method returns null in three cases: the virtual directory is missing, the
            // attribute is missing or unparsable, or the value equals the site's
            // virtualDirectoryDefaults. Callers cannot tell these cases apart.
            var virtualDirectoryElement = GetVirtualDirectoryElement(serverManager, webSite, application);
            if (virtualDirectoryElement == null)
            {
                OnDebug($"Unable to find virtual directory for application {application} on web site {webSite} to determine the configuration of allowSubDirConfig");
                return null;
            }

            bool? allowSubDirConfigValue = GetAllowSubDirConfigAttributeValueFromElement(virtualDirectoryElement);
            
            // This can be null when no site matches. The application's own value is then returned
            // unchanged.
            var virtualDirectoryDefaultsElement = GetVirtualDirectoryDefaultsElement(serverManager, webSite);

            bool? allowSubDirConfigDefaultValue = GetAllowSubDirConfigAttributeValueFromElement(virtualDirectoryDefaultsElement);

            //If these are the same we log an empty result
            if (allowSubDirConfigValue.HasValue && allowSubDirConfigDefaultValue.HasValue && allowSubDirConfigValue.Value == allowSubDirConfigDefaultValue.Value)
            {
                return null;
            }

            //If the values are not the same, log the allowSubDirConfig value result.
            return allowSubDirConfigValue;
        }

        /// <summary>
        /// Sets the value of the allowSubDirConfig setting for an application
        /// </summary>
        /// <param name="serverManager">The server manager</param>
        /// <param name="webSite">The web site</param>
        /// <param name="application">The application</param>
        /// <param name="allowSubDirConfig">The value we wish to assign to the setting</param>
        public void SetAllowSubDirConfig(ServerManager serverManager, string webSite, string application, bool allowSubDirConfig)
        {
            var virtualDirectoryElement = GetVirtualDirectoryElement(serverManager, webSite, application);
            if (virtualDirectoryElement == null)
            {
                OnDebug($"Unable to find virtual directory for application {application} on web site {webSite} to determine the configuration of allowSubDirConfig");
                return;
            }

            // Nothing is committed here. The caller owns serverManager and must call CommitChanges
            // for the change to persist.
            virtualDirectoryElement.SetAttributeValue(AllowSubDirConfigAttributeName, allowSubDirConfig);
        }

        /// <summary>
        /// Enables preloading for an application.
        /// </summary>
        /// <param name="webSite">The web site</param>
        /// <param name="application">The application</param>
        /// <returns>True if the application was found and updated, otherwise false</returns>
        public bool TrySetApplicationPreloadEnabled(string webSite, string application)
        {
            using (var serverManager = new ServerManager())
            {
                // The site name and the normalized application path are matched
                // case-insensitively. The first matching application is updated and committed, and
                // the method returns at once.
                string applicationWithValidPath = EnsureValidPathString(application);

                var serverConfiguration = serverManager.GetApplicationHostConfiguration();

                var sitesSection = serverConfiguration.GetSection("system.applicationHost/sites");
                foreach (var siteElement in sitesSection.GetCollection())
                {
                    // Site elements without a name attribute are skipped.
                    string siteNameValue = siteElement.GetAttributeValue("name")?.ToString();

                    if (!String.IsNullOrWhiteSpace(siteNameValue) && String.Equals(siteNameValue, webSite, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var applicationElement in siteElement.GetCollection())
                        {
                            string applicationPathValue = applicationElement.GetAttributeValue("path")?.ToString();

                            if (!String.IsNullOrWhiteSpace(applicationPathValue) && String.Equals(applicationWithValidPath, applicationPathValue, StringComparison.OrdinalIgnoreCase))
                            {
                                applicationElement.SetAttributeValue("preloadEnabled", true);
                                serverManager.CommitChanges();
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached without any commit when no site or application matches.
            return false;
        }

        private const string AllowSubDirConfigAttributeName = "allowSubDirConfig";

        /// <summary>
        /// The name of the virtual directory defaults element in the IIS web site configuration.
        /// </summary>
        private const string VirtualDirectoryDefaultsElementName = "virtualDirectoryDefaults";

        /// <summary>
        /// Walks the raw applicationHost.config elements: sites, then applications, then virtual
        /// directories. It returns the first matching site's application root.
        /// </summary>
        private ConfigurationElement GetVirtualDirectoryElement(ServerManager serverManager, string webSite, string application)
        {
            string applicationWithValidPath = EnsureValidPathString(application);

            var serverConfiguration = serverManager.GetApplicationHostConfiguration();

            var sitesSection = serverConfiguration.GetSection("system.applicationHost/sites");
            var sitesElement = sitesSection.GetCollection();
            foreach (var siteElement in sitesElement)
            {
                string siteNameValue = siteElement.GetAttributeValue("name")?.ToString();

                if (!String.IsNullOrWhiteSpace(siteNameValue) && String.Equals(siteNameValue, webSite, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var applicationElement in siteElement.GetCollection())
                    {
                        string applicationPathValue = applicationElement.GetAttributeValue("path")?.ToString();

                        if (!String.IsNullOrWhiteSpace(applicationPathValue) && String.Equals(applicationWithValidPath, applicationPathValue, StringComparison.OrdinalIgnoreCase))
                        {
                            foreach (var virtualDirectoryElement in applicationElement.GetCollection())
                            {
                                //retrieve the virtual directory path
                                string virtualDirectoryPathValue = virtualDirectoryElement.GetAttributeValue("path")?.ToString();

                                // Only the application's root virtual directory "/" is returned.
                                // Other virtual directories under the application are ignored.
                                if (!String.IsNullOrWhiteSpace(virtualDirectoryPathValue) && String.Equals("/", virtualDirectoryPathValue, StringComparison.OrdinalIgnoreCase))
                                {
                                    return virtualDirectoryElement;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        private ConfigurationElement GetVirtualDirectoryDefaultsElement(ServerManager serverManager, string webSite)
        {
            var serverConfiguration = serverManager.GetApplicationHostConfiguration();

            var sitesSection = serverConfiguration.GetSection("system.applicationHost/sites");
            var sitesElement = sitesSection.GetCollection();
            foreach (var siteElement in sitesElement)
            {
                string siteNameValue = siteElement.GetAttributeValue("name")?.ToString();

                if (!String.IsNullOrWhiteSpace(siteNameValue) && String.Equals(siteNameValue, webSite, StringComparison.OrdinalIgnoreCase))
                {
                    //Retrieve the default directory config for the site
                    return siteElement.GetChildElement(VirtualDirectoryDefaultsElementName);
                }
            }

            return null;
        }

        private bool? GetAllowSubDirConfigAttributeValueFromElement(ConfigurationElement virtualDirectoryElement)
        {
            if (virtualDirectoryElement == null)
            {
                return null;
            }

            object allowSubDirConfigValue = virtualDirectoryElement.GetAttributeValue(AllowSubDirConfigAttributeName);

            if (allowSubDirConfigValue == null)
            {
                return null;
            }

            // The attribute value is converted through ToString, so a boxed true gives "True",
            // which Boolean.TryParse accepts regardless of case.
            if (!Boolean.TryParse(allowSubDirConfigValue.ToString(), out bool allowSubDirConfigValueInBool))
            {
                return null;
            }

            return allowSubDirConfigValueInBool;
        }

        #endregion

        #region Other Existence Checks

        /// <summary>
        /// Specifies if there is an application with parent and child application inside a website, like:
        /// /example
        /// /example/MVC
        /// </summary>
        /// <param name="websiteName"></param>
        /// <param name="applicationName"></param>
        /// <returns></returns>
        public bool ExistsApplicationWithChildren(string websiteName, string applicationName)
        {
            // This is read-only. The ServerManager is disposed without any commit.
            using (var serverManager = new ServerManager())
            {
                //Get the target site
                var targetSite = serverManager.Sites[websiteName];

                if (targetSite == null)
                {
                    OnDebug($"Website {websiteName} could not be found, therefore it contains no applications.");

                    return false;
                }

                applicationName = EnsureValidPathString(applicationName);

                bool existsApplicationParent = false;
                bool existsApplicationChild = false;

                // Both a parent and at least one child application must exist for the result to be
                // true.
                foreach (var application in targetSite.Applications)
                {
                    if (String.Equals(application.Path, applicationName, StringComparison.OrdinalIgnoreCase))
                    {
                        OnDebug($"Found parent application {applicationName} in website {websiteName}.");

                        existsApplicationParent = true;
                    }
                    else if (application.Path.StartsWith(applicationName + "/", StringComparison.OrdinalIgnoreCase))
                    {
                        OnDebug($"Found child application {application.Path} of parent application {applicationName} in website {websiteName}.");

                        existsApplicationChild = true;
                    }
                }

                return existsApplicationParent && existsApplicationChild;
            }
        }

        #endregion
    }
}
