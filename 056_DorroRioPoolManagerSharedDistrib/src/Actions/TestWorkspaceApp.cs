/*
 * Checks that Workspace App is installed at or above a minimum version. Execute opens the 32-bit
 * view of HKEY_LOCAL_MACHINE and leaves both the version lookup and the minimum comparison to
 * PrerequisiteHelper. It reports the first failure through OnError and stops, or logs a verbose
 * success message.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
    public class TestWorkspaceApp : ObservableOperationBase
    {
        private readonly RegistryKeyFactory registryKeyFactory;

        public TestWorkspaceApp() : this(new RegistryKeyFactory())
        {
        }

        public TestWorkspaceApp(RegistryKeyFactory registryKeyFactory)
        {
            this.registryKeyFactory = registryKeyFactory ??
                                      throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        public override void Execute()
        {
            try
            {
                var view = RegistryView.Registry32;
                using (var localKey = registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, view))
                {
                    var version = PrerequisiteHelper.GetWorkspaceAppInstalledVersion(localKey);

                    // A null or empty version means not installed; returning here keeps that value
                    // out of the minimum-version comparison.
                    if (string.IsNullOrEmpty(version))
                    {
                        OnError(Knowledgebase.GetWorkspaceAppNotInstalledError(this));
                        return;
                    }

                    if (!PrerequisiteHelper.IsWorkspaceVersionAboveMinimumVersion(version))
                    {
                        OnError(Knowledgebase.GetWorkspaceAppBelowMinimumVersionError(version, this));
                        return;
                    }

                    OnVerbose("Workspace App 18.08 or higher is installed.");
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening the key or from the helpers is reported as a registry
                // error instead of propagating.
                OnError(Knowledgebase.GetWorkspaceAppRegistryError(ex, this));
            }
        }
    }
}
