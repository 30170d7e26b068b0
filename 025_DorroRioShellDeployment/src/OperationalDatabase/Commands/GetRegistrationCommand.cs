/*
 * PowerShell cmdlet that sends a registered-applications request over the base class's connection,
 * optionally filtered by version, and writes the returned applications to the pipeline; an
 * unsuccessful response is turned into a knowledgebase exception carrying the server's error text.
 */
using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Commands;
using System;
using System.Management.Automation;

namespace DorroRio.Shell.Deployment.OperationalDatabase.Commands
{
    /// <summary>
    /// Defines the back-compat PowerShell cmdlet that returns the registered web applications.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "ECSMHSWebRegistration", DefaultParameterSetName="Properties")]
    [OutputType(typeof(RegisteredApplication))]
    public class GetRegistrationCommand : OdbCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Can be bound from the pipeline; when the parameter is not given it stays null and no
        /// version filter is sent.
        /// </summary>
        [Parameter(ValueFromPipeline= true)]
        [ValidateNotNullOrEmpty]
        public Version Version { get; set; }
        #region Cmdlet Overrides

        /// <summary>
        /// Processes the request for a web applcation registration.
        /// </summary>
        protected override void ProcessRecord()
        {
            base.ProcessRecord();

            GetRegisteredAppsRequest request = new GetRegisteredAppsRequest();
            if (Version != null)
            {
                // The filter travels as a string, so a Version of 1.2.3 is sent as "1.2.3".
                request.Version = Version.ToString();
            }

            GetRegisteredAppsResponse response = Command.GetRegisteredApps(_connection, request);

            if ( response.Success )
            {
                // Passing true enumerates the collection, so each application reaches the pipeline
                // as its own object instead of as one array.
                WriteObject(response.Applications, true);
                return;
            }
            throw Knowledgebase.HSWGetAppResponseError(response.Error);
        }

        #endregion //Cmdlet Overrides

        #region IModuleAssemblyInitializer Members
        void IModuleAssemblyInitializer.OnImport()
        {
            // Registers the short alias when the module is imported.
            PowerShellHelper.CreateAlias("gehswreg", "Get-ECSMHSWebRegistration");
        }
        #endregion
    }
}
