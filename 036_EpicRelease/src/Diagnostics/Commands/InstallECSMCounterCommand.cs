/*
 * Cmdlet Install-ECSMCounter creates the counter category described by the base class's
 * configuration once the user confirms or a simulation is requested. With -AsPrerequisite it also
 * writes an object saying a reboot is needed. When the module is imported, it registers an alias
 * for itself.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System;
using System.Management.Automation;

namespace Epic.Release.Diagnostics.Commands
{
    [Cmdlet(VerbsLifecycle.Install, "ECSMCounter", RemotingCapability = RemotingCapability.OwnedByCommand, SupportsShouldProcess = true)]
    [OutputType(typeof(PSObject))]
    public sealed class InstallECSMCounterCommand : CounterCommandBase, IModuleAssemblyInitializer
    {
        [Parameter]
        public SwitchParameter AsPrerequisite { get; set; }

        [Parameter]
        public SwitchParameter Force { get; set; }

        protected override void ProcessConfiguration(PerformanceCounterCategoryManager manager, CmdletObserver observer)
        {
            bool isSimulation;
            // The category is created only when this returns true; the isSimulation flag it sets
            // is handed to CreateCategory together with Force.
            if (PowerShellHelper.ShouldProcessOrSimulate(this, String.Format("Installing performance counter category {0}.", manager.Category.Name), String.Format("Install performance counter category {0}?", manager.Category.Name), "Performance Counters", out isSimulation))
            {
                manager.CreateCategory(Force, isSimulation);

                if (AsPrerequisite)
                {
                    // RebootRequired is always reported as true after an install under
                    // -AsPrerequisite, whatever CreateCategory did.
                    PSObject result = new PSObject();
                    result.Properties.Add(new PSNoteProperty("RebootRequired", true));

                    WriteObject(result);
                }
            }
        }

        /// <summary>
        /// PowerShell calls OnImport when the module assembly is imported, so Add-ECSMCounter
        /// becomes an alias of this cmdlet.
        /// </summary>
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("Add-ECSMCounter", "Install-ECSMCounter");
        }
    }
}
