using System;
using System.Linq;
using System.Management.Automation;

using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Operations for IIS configurations on this machine.
    /// </summary>
    public class IisOperations : AutomationObservableBase, IIisOperations
    {
        private readonly Func<IServerManagerAdapter> _serverManagerAdapterFactory;
        
        public IisOperations(Func<IServerManagerAdapter> serverManagerAdapterFactory)
        {
            if(serverManagerAdapterFactory == null) throw new ArgumentNullException(nameof(serverManagerAdapterFactory));
            this._serverManagerAdapterFactory = serverManagerAdapterFactory;
        }

        /// <summary>
        /// Restart IIS (action adapted from Reset-IisServer cmdlet)
        /// </summary>
        /// <param name="extendedServiceControllerFactory">The factory for creating the appropriate factory for each service</param>
        public void ResetIis(ExtendedServiceControllerFactory extendedServiceControllerFactory)
        {
            // The same 90-second limit applies to each wait separately, so a full reset can take
            // several times this long before a wait gives up.
            TimeSpan timeout = TimeSpan.FromSeconds(90);

            IExtendedServiceController wasSvc = extendedServiceControllerFactory.GetServiceController("was");
            // The dependent names are captured before WAS is stopped, because afterwards none of
            // them would be running. This list drives the restart loop at the end.
            var wasDependentSvcs = wasSvc.GetRunningDependentServiceNames();
            if (wasDependentSvcs.Any())
            {
                string wasDependentSvcsString = string.Join(", ", wasDependentSvcs);
                OnVerbose($"The following running dependent services of WAS will be stopped: {wasDependentSvcsString}");
            }

            // Stopping WAS also stops W3SVC and its dependent services.
            OnVerbose("Stopping WAS service and dependents");
            wasSvc.Stop();
            // W3SVC is started only once WAS has fully stopped, so the start below is never issued
            // against a service that is still shutting down.
            wasSvc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeout);

            IExtendedServiceController w3svcSvc = extendedServiceControllerFactory.GetServiceController("w3svc");
            OnVerbose("Starting W3SVC and WAS services");
            // Only need to start W3SVC because it depends on WAS.
            // Starting W3SVC automatically also starts WAS if it is not running.
            w3svcSvc.Start();
            w3svcSvc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);
            // WAS is waited on after W3SVC because starting W3SVC is what starts WAS.
            wasSvc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);

            // Start any dependent services of WAS that are not running yet.
            // Starting WAS or W3SVC may automatically start one or ore or its dependent services.
            foreach (var svcName in wasDependentSvcs)
            {
                var dependentSvc = extendedServiceControllerFactory.GetServiceController(svcName);
                // Services that WAS or W3SVC already brought back up are skipped, so only the
                // remaining ones get a Start call.
                if (dependentSvc.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    OnVerbose($"Starting {svcName} service");
                    dependentSvc.Start();
                    dependentSvc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);
                }
            }
        }

        private const string ProxyElement = "system.webServer/proxy";

        /// <summary>
        /// Checks if the system.webServer/proxy element is set to true in the applicationHost.config file.
        /// Executes the same logic as the Get/Test-ApplicationRequestRoutingSetting PowerShell cmdlets,
        /// minus setting the application ID parameter to the allow property.
        /// Because our only use case is is to enable it.
        /// </summary>
        /// <returns>True if ARR is enabled in the Application Host Configuration, else false.</returns>
        public bool IsProxyEnabled()
        {
            OnVerbose($"Checking if {ProxyElement} is enabled in application host configuration file");

            // A new adapter is created for every call and disposed on every return path, including
            // the catch.
            using (var serverManager = _serverManagerAdapterFactory.Invoke())
            {
                try
                {
                    IConfigurationAdapter config = serverManager.GetApplicationHostConfiguration();
                    var proxyElement = config.GetSection(ProxyElement);
                    // A missing proxy section is treated the same as a disabled one.
                    if (proxyElement == null)
                    {
                        OnVerbose($"{ProxyElement} is not present in application host configuration file.");
                        return false;
                    }
                    else
                    {
                        // Convert.ToBoolean returns false for a null attribute value. A
                        // non-boolean string throws FormatException, which the catch below turns
                        // into false.
                        var enabled = Convert.ToBoolean(proxyElement.GetAttributeValue("enabled"));
                        if (!enabled)
                        {
                            OnVerbose($"{ProxyElement} is not enabled.");
                            return false;
                        }
                        else
                        {
                            OnVerbose($"{ProxyElement} is enabled.");
                            return true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    OnDebug(exception);
                    // Any failure reading the configuration is reported, and the method then
                    // behaves as if the proxy were disabled.
                    OnError(new ConfigureProxySettingErrorData(exception, this));
                    //return setting default to fallback to adminrequest with structuremap bindings.
                    return false;
                }
            }
        }

        /// <summary>
        /// Enables the system.webServer/proxy element to true in the applicationHost.config file.
        /// Executes the same logic as the Set-ApplicationRequestRoutingSetting PowerShell cmdlet,
        /// minus setting the application ID parameter to the allow property.
        /// Because our only use case is is to enable it.
        /// </summary>
        /// <returns>If the setting update was successful</returns>
        public bool EnableProxy()
        {
            OnVerbose($"Setting {ProxyElement} to true in application host configuration file");

            using (var serverManager = _serverManagerAdapterFactory.Invoke())
            {
                try
                {
                    IConfigurationAdapter config = serverManager.GetApplicationHostConfiguration();
                    // A null location path targets the section at the global level of
                    // applicationHost.config.
                    var proxyElement = EnsureSection(config, ProxyElement, null);

                    proxyElement.SetAttributeValue("enabled", "true");

                    // The commit runs only after the attribute is set, so an exception on either
                    // earlier step leaves the file unchanged.
                    serverManager.CommitChanges();
                    return true;
                }
                catch (Exception exception)
                {
                    OnDebug(exception);
                    OnError(new ConfigureProxySettingErrorData(exception, this));
                    return false;
                }
            }
        }

        /// <summary>
        /// Ensures the section at the given path is defined in the configuration, creating its section groups and definition if absent.
        /// </summary>
        public IConfigurationSectionAdapter EnsureSection(IConfigurationAdapter config, string sectionPath, string locationPath)
        {
            OnVerbose($"Ensuring section {sectionPath} is defined in the configuration.");

            // For example, "system.webServer/proxy" splits into the group "system.webServer" and
            // the section "proxy". Every part but the last is a section group.
            var sectionPathParts = sectionPath.Split('/');
            // The check uses the effective section group, so definitions inherited from parent
            // configuration count as present. Creation below works on this file's root group
            // instead.
            var sectionGroup = config.GetEffectiveSectionGroup();

            bool sectionDefinitionAbsent = false;
            for (int i = 0; i < sectionPathParts.Length - 1; i++)
            {
                var groupName = sectionPathParts[i];
                sectionGroup = sectionGroup.SectionGroups.GetSectionGroups(groupName);
                if (sectionGroup == null)
                {
                    sectionDefinitionAbsent = true;
                    break;
                }
            }

            if (!sectionDefinitionAbsent)
            {
                // This runs only when every group was found, so sectionGroup is non-null here.
                var sectionDefinition = sectionGroup.Sections.GetSectionDefinition(sectionPathParts[sectionPathParts.Length - 1]);
                sectionDefinitionAbsent = sectionDefinition == null;
            }

            if (sectionDefinitionAbsent)
            {
                OnVerbose($"Creating section as it is absent from the configuration.");

                // Groups that already exist are reused, and only the missing ones are added.
                sectionGroup = config.RootSectionGroup;
                for (int i = 0; i < sectionPathParts.Length - 1; i++)
                {
                    var groupName = sectionPathParts[i];
                    var targetSectionGroup = sectionGroup.SectionGroups.GetSectionGroups(groupName);
                    sectionGroup = (targetSectionGroup == null) ? sectionGroup.SectionGroups.Add(groupName) : targetSectionGroup;
                }

                var sectionName = sectionPathParts[sectionPathParts.Length - 1];
                // The section may already be defined in the root group even though the effective
                // lookup failed, so it is added only when absent.
                if (sectionGroup.Sections.GetSectionDefinition(sectionName) == null)
                {
                    sectionGroup.Sections.Add(sectionName);
                }
            }

            return config.GetSection(sectionPath, locationPath);
        }
    }
}
