using System;
using Epic.Release.Deployment;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Installs a moniker application: an IIS application at <see cref="MonikerApplicationPath"/> that serves the
    /// base application's folder in the base application's pool (the base defaults to the site's root application).
    /// </summary>
    public class MonikerIisApplicationInstaller : InstallablePackageBase
    {
        public string WebsiteName { get; set; }

        public string MonikerApplicationPath { get; set; }

        public string BaseApplicationPath { get; set; }

        public bool IgnorePhysicalPathAndAppPoolDifferences { get; set; }

        public override bool HasInstallData => !string.IsNullOrEmpty(WebsiteName) && !string.IsNullOrEmpty(MonikerApplicationPath);

        public override bool HasUninstallData => HasInstallData;

        private string BasePath => string.IsNullOrEmpty(BaseApplicationPath) ? "/" : BaseApplicationPath;

        private Application ResolveBaseApplication(Site site)
        {
            Application baseApplication = site?.Applications[BasePath];
            if (baseApplication == null || baseApplication.VirtualDirectories["/"] == null)
            {
                OnError(Knowledgebase.GetMkrIisFailedToResolveBaseApp(null, this));
            }
            return baseApplication;
        }

        protected override InstallationStatus GetStatus()
        {
            if (!HasInstallData)
            {
                OnError(Knowledgebase.GetMkrIisWebsiteOrAppPathNotSpecified(this));
                return InstallationStatus.Unknown;
            }

            try
            {
                using (var serverManager = new ServerManager())
                {
                    Site site = serverManager.Sites[WebsiteName];
                    Application moniker = site?.Applications[MonikerApplicationPath];
                    if (moniker == null)
                    {
                        OnVerbose($"The moniker application {MonikerApplicationPath} is absent from site {WebsiteName}.");
                        return InstallationStatus.Absent;
                    }

                    if (IgnorePhysicalPathAndAppPoolDifferences)
                    {
                        return InstallationStatus.Installed;
                    }

                    Application baseApplication = ResolveBaseApplication(site);
                    if (baseApplication == null)
                    {
                        return InstallationStatus.Unknown;
                    }

                    bool matches = StringComparer.OrdinalIgnoreCase.Equals(moniker.ApplicationPoolName, baseApplication.ApplicationPoolName)
                        && StringComparer.OrdinalIgnoreCase.Equals(moniker.VirtualDirectories["/"]?.PhysicalPath, baseApplication.VirtualDirectories["/"].PhysicalPath);
                    OnVerbose(matches
                        ? $"The moniker application {MonikerApplicationPath} matches base application {BasePath}."
                        : $"The moniker application {MonikerApplicationPath} differs from base application {BasePath} in pool or physical path.");
                    return matches ? InstallationStatus.Installed : InstallationStatus.InstalledInDifferentConfiguration;
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetMkrIisUnexpectedStatusError(ex, this));
                return InstallationStatus.Unknown;
            }
        }

        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            if (!HasInstallData)
            {
                OnError(Knowledgebase.GetMkrIisWebsiteOrAppPathNotSpecified(this));
                return;
            }

            using (var serverManager = new ServerManager())
            {
                Site site = serverManager.Sites[WebsiteName];
                Application baseApplication = ResolveBaseApplication(site);
                if (baseApplication == null)
                {
                    return;
                }

                string physicalPath = baseApplication.VirtualDirectories["/"].PhysicalPath;
                OnVerbose($"Pointing moniker application {MonikerApplicationPath} at {physicalPath} in pool {baseApplication.ApplicationPoolName}.");
                if (whatIf)
                {
                    return;
                }

                Application moniker = site.Applications[MonikerApplicationPath] ?? site.Applications.Add(MonikerApplicationPath, physicalPath);
                moniker.VirtualDirectories["/"].PhysicalPath = physicalPath;
                moniker.ApplicationPoolName = baseApplication.ApplicationPoolName;
                serverManager.CommitChanges();
            }
        }

        protected override void UninstallInternal(bool whatIf)
        {
            if (!HasUninstallData)
            {
                OnError(Knowledgebase.GetMkrIisWebsiteOrAppPathNotSpecified(this));
                return;
            }

            using (var serverManager = new ServerManager())
            {
                Application moniker = serverManager.Sites[WebsiteName]?.Applications[MonikerApplicationPath];
                if (moniker == null)
                {
                    return;
                }

                OnVerbose($"Removing moniker application {MonikerApplicationPath} from site {WebsiteName}.");
                if (!whatIf)
                {
                    serverManager.Sites[WebsiteName].Applications.Remove(moniker);
                    serverManager.CommitChanges();
                }
            }
        }

        protected override string GetStringRepresentation() => $"Site: {WebsiteName}, Moniker application: {MonikerApplicationPath}, Base application: {BasePath}";
    }
}
