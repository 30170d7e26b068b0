/*
 * Enables SSL for an IIS application in up to three stages, each of which stops the record on
 * failure. First it makes sure the site has an HTTPS port and certificate, using
 * HttpsPortAndCertificate inside a ServerManager while a CmdletObserver ties that object to this
 * cmdlet. Next it makes the application path require SSL through IisFunctions, unless it already
 * does. Last, only when RestartIis is given, it looks up the application's pool and recycles it.
 * Importing the assembly registers the alias esslencr for the command.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    /// <summary>
    /// A PowerShell command used to enable SSL encryption for an IIS application.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Enable, "ECSMSslEncryption", RemotingCapability = RemotingCapability.PowerShell)]
    public class EnableECSMSslEncryptionCommand : Cmdlet, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Gets or sets the name of the website.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Site")]
        public string WebsiteName { get; set; }

        /// <summary>
        /// Gets or sets the name of the web application.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Application")]
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets whether IIS should be restarted.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter RestartIis { get; set; }

        /// <summary>
        /// When overridden in the derived class, performs execution of the command.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            //Configure HTTPS!
            try
            {
                // The manager is disposed when the block ends, so the binding object must finish
                // its work inside this scope.
                using (var manager = new Microsoft.Web.Administration.ServerManager())
                {
                    var httpsBinding = new HttpsPortAndCertificate(manager, WebsiteName);
                    // The observer links this cmdlet to the binding object only while Set runs.
                    using (new CmdletObserver(this, httpsBinding))
                    {
                        if (!httpsBinding.Set())
                        {
                            // A false result ends the record here without writing an error from
                            // this method, and the SSL and restart stages are skipped.
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening the manager or setting the binding becomes a
                // non-terminating error, and the later stages do not run.
                WriteError(Knowledgebase.GetFailedToUpdateHttpsBindingError(ex, this).Translate());
                return;
            }

            WriteDebug("About to make SSL required for the application");
            // IIS application paths are site-relative with a leading slash. For example, "Shop"
            // becomes "/Shop", and the messages then read "Default Web Site/Shop".
            string applicationPath = $"/{ApplicationName}";
            // Reading the current setting first means a rerun on an application that already
            // requires SSL writes nothing.
            if (IisFunctions.GetSiteSecurity(WebsiteName, applicationPath).SslRequired)
            {
                WriteVerbose($"The application {WebsiteName}{applicationPath} already requires SSL.");
            }
            else if (IisFunctions.SetSiteSecurity(WebsiteName, applicationPath))
            {
                WriteVerbose($"The application {WebsiteName}{applicationPath} has been configured to require SSL connections.");
            }
            else
            {
                // SetSiteSecurity returned false. The restart stage is skipped even if it was
                // requested.
                WriteError(Knowledgebase.GetSettingSslRequirementFailedError(this).Translate());
                return;
            }

            // Recycling is opt-in; without the switch the command ends after the SSL stage.
            if (RestartIis)
            {
                WriteDebug("About to restart the Application Pool");

                IApplicationPoolOperations appPoolOperations = new ApplicationPoolOperations();
                // Because of the short-circuit below, appPoolName reaches RecycleAppPool only when
                // this lookup succeeded.
                bool success = appPoolOperations.TryGetAppPoolOfApplication(WebsiteName, ApplicationName, out var appPoolName);
                if (success && IisFunctions.RecycleAppPool(appPoolName))
                {
                    WriteVerbose($"Application Pool {appPoolName} was successfully restarted");
                }
                else
                {
                    // Lookup failure and recycle failure produce the same error; only the debug
                    // stream tells them apart.
                    if (!success)
                    {
                        WriteDebug($"Application pool with name {ApplicationName} could not be found");
                    }
                    WriteError(Knowledgebase.GetUnableToRestartIisError(this).Translate());
                    return;
                }
            }
        }


        /// <summary>
        /// Called immediately after this assembly is loaded on the server.
        /// </summary>
        void IModuleAssemblyInitializer.OnImport()
        {
            //Create an alias
            PowerShellHelper.CreateAlias("esslencr", "Enable-ECSMSslEncryption");
        }
    }
}
