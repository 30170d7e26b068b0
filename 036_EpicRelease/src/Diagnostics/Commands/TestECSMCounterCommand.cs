/*
 * Cmdlet Test-ECSMCounter checks whether the configured counter category exists with every
 * expected counter. A plain call writes a bool. With -AsPrerequisite it writes an object with
 * IsInstalled and IsCompatible, where compatibility means the same category exists with the
 * alternative counter set given in -CompatibleCounter. Errors reported by a manager during a check
 * either suppress output or make compatibility false.
 */
using System;
using System.Management.Automation;

namespace Epic.Release.Diagnostics.Commands
{
    [Cmdlet(VerbsDiagnostic.Test, "ECSMCounter", RemotingCapability = RemotingCapability.OwnedByCommand)]
    [OutputType(typeof(bool), typeof(PSObject))]
    public sealed class TestECSMCounterCommand : CounterCommandBase
    {
        [Parameter]
        public SwitchParameter AsPrerequisite { get; set; }

        [Parameter(Mandatory = false)]
        [ValidateNotNullOrEmpty]
        [PerformanceCounterConfiguration]
        public PerformanceCounterConfiguration[] CompatibleCounter { get; set; }

        protected override void ProcessConfiguration(PerformanceCounterCategoryManager manager, CmdletObserver observer)
        {
            // The ErrorObserver watches the manager for the whole check; if it saw an error,
            // nothing at all is written for this configuration.
            using (ErrorObserver errorObserver = new ErrorObserver(manager))
            {
                bool isInstalled = manager.CategoryExistsAndContainsAllExpectedCounters();
                if (!errorObserver.HasError)
                {
                    if (AsPrerequisite)
                    {
                        // Compatibility is tested only when the full category is missing, so an
                        // installed category reports IsCompatible as false.
                        bool isCompatible = false;
                        if (!isInstalled)
                        {
                            isCompatible = TestCompatibilityIfAvailable();
                        }

                        PSObject result = new PSObject();
                        result.Properties.Add(new PSNoteProperty("IsInstalled", isInstalled));
                        result.Properties.Add(new PSNoteProperty("IsCompatible", isCompatible));

                        WriteObject(result);
                    }
                    else
                    {
                        WriteObject(isInstalled);
                    }
                }
            }
        }

        private bool TestCompatibilityIfAvailable()
        {
            // Without -CompatibleCounter there is no alternative set to look for, so the result is
            // false.
            if (CompatibleCounter == null)
            {
                return false;
            }

            try
            {
                // Reuses the command's category name, help text and type but swaps in
                // CompatibleCounter as the expected counters, so the check asks whether the
                // existing category matches that alternative set.
                PerformanceCounterCategoryConfiguration compatibilityConfiguration = new PerformanceCounterCategoryConfiguration(Configuration.Name, Configuration.HelpText, Configuration.CategoryType, CompatibleCounter);
                PerformanceCounterCategoryManager compatibilityManager = new PerformanceCounterCategoryManager(compatibilityConfiguration);
                // This manager is observed with ErrorAsWarning set, while the ErrorObserver below
                // still turns any error it sees into a false result.
                using (CmdletObserver observer = new CmdletObserver(this, AutomationObservable.ConfigureObservable(compatibilityManager, new ConfiguredObservableOptions() { ErrorAsWarning = true })))
                {
                    using (ErrorObserver errorObserver = new ErrorObserver(compatibilityManager))
                    {
                        bool isInstalled = compatibilityManager.CategoryExistsAndContainsAllExpectedCounters();
                        if (errorObserver.HasError)
                        {
                            return false;
                        }
                        else
                        {
                            return isInstalled;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception becomes a warning, with the full details on the debug stream, and
                // counts as not compatible, so the prerequisite object is still written.
                WriteWarning("An error occurred when attempting to determine if compatible performance counters were installed: " + ex.Message);
                WriteDebug(ex.ToString());
                return false;
            }
        }
    }
}
