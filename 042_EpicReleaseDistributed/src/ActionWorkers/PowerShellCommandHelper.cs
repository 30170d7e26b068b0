using Epic.Release.Automation;
using Epic.Release.Data.Hashing;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reflection;
using System.Management.Automation;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Implementation for Powershell command helper
    /// </summary>
    internal class PowerShellCommandHelper : AutomationObservableBase, IPowerShellCommandHelper
    {
        /// <summary>
        /// Setup and invoke PowerShell object.
        /// </summary>
        /// <param name="filePath">Path of module script file</param> 
        /// <param name="command">Command to execute</param>
        /// <param name="commandParameters">List of parameters used in script</param>
        public async Task SetupAndInvokePSObject(string filePath, string command, DistributedDeploymentExtensionParametersForExecution commandParameters)
        {
            using (var ps = PowerShell.Create())
            using (var psObs = new PowerShellObservable(ps))
            using (SubscribeTo(psObs))
            {
                try
                {
                    // Get verbose and debugging to work and throw on errors 
                    ps.AddScript("$VerbosePreference = 'Continue'").AddStatement();
                    ps.AddScript("$DebugPreference = 'Continue'").AddStatement();
                    // Stop turns non-terminating script errors into exceptions, so they reach the
                    // catch below instead of being lost.
                    ps.AddScript("$ErrorActionPreference  = 'Stop'").AddStatement();

                    // Import module to be able to call functions in that module. Get verbose and debugging to work. 
                    ps.AddCommand("Import-Module").AddParameter("Name", filePath).AddParameter("Verbose").AddParameter("Debug");
                    // The command is added after the import so it can resolve to a function
                    // exported by the module at filePath.
                    ps.AddStatement();

                    ps.AddCommand(command);

                    // With null parameters the command runs with no arguments.
                    if (commandParameters != null)
                    {
                        PowerShellParameterHelper parameterHelper = new PowerShellParameterHelper();
                        parameterHelper.AddParameters(ps, commandParameters);
                    }

                    // Run the command on a background thread to avoid thread blocking
                    await PowerShellHelper.InvokeAsync(ps);
                }
                catch (Exception e)
                {
                    // Script failures are reported as errors and not rethrown, so the caller
                    // continues.
                    OnError(Knowledgebase.GetRunScriptError(command, e, this));
                    OnDebug(e);
                }
            }
        }

        /// <inheritdoc/>
        public string GetHexHash(string destinationPath, IFileHashCalculator fileHashCalculator)
        {
            return fileHashCalculator.GetHexHash(destinationPath);
        }
    }
}
