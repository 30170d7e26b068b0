/*
 * Reports which validation and decryption methods the root web configuration names in its
 * machineKey element. It asks WebConfigurationManager for the configuration at virtual path "/",
 * then reads that file as raw XML instead of through the configuration API. A missing file, a
 * missing machineKey element or an absent attribute leaves the matching property of a new
 * MachineKeysMethod unset. That object is written in every case, after passing through
 * RehydrationHelper.PreserializeObject.
 */
using System;
using System.Management.Automation;
using System.Xml;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Environment = System.Environment;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet("Get", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(MachineKeysMethod))]
    public class GetInterconnectDefaultSiteMachineKeyMethodsCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Get";
        private const string CmdletNoun = "InterconnectDefaultSiteMachineKeyMethods";
        private const string Alias = "gicmkm";

        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        protected sealed override void ProcessRecord()
        {
            MachineKeysMethod methods = new MachineKeysMethod();

            // Only the FilePath of this configuration object is used; the values themselves are
            // read from disk below.
            System.Configuration.Configuration webConfig = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/");

            if (System.IO.File.Exists(webConfig.FilePath))
            {
                XmlDocument configXml = new XmlDocument();
                configXml.Load(webConfig.FilePath);

                // The path is relative to the document, so it matches only a machineKey directly
                // under system.web under the root configuration element.
                XmlNode machineKeyConfig = configXml.SelectSingleNode("configuration/system.web/machineKey");

                if (machineKeyConfig != null)
                {
                    // Example: machineKey validation="SHA1" decryption="AES" gives
                    // ValidationMethod "SHA1" and DecryptionMethod "AES"; an absent attribute
                    // yields null and is skipped.
                    XmlNode validation = machineKeyConfig.Attributes["validation"];
                    if (validation != null)
                    {
                        methods.ValidationMethod = validation.InnerText;
                    }

                    XmlNode decryption = machineKeyConfig.Attributes["decryption"];
                    if (decryption != null)
                    {
                        methods.DecryptionMethod = decryption.InnerText;
                    }
                }
            }

            WriteObject(Epic.Release.Remoting.RehydrationHelper.PreserializeObject(methods, 2));
        }

        #region IModuleAssemblyInitializer Members

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
