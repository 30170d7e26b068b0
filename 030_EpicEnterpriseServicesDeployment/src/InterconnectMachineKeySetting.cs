/*
 * Writes a machine key element into the root web configuration file, first creating a minimal file
 * when none exists. SetMachineKeys drives the steps and reports progress through OnVerbose. The
 * path lookup, the existence check, file creation and key writing are virtual members, so a
 * subclass can replace any of them. When whatIf is true only the messages are produced and no file
 * is created or changed. Failures during creation or key writing are reported through OnError and
 * OnDebug instead of being thrown.
 */
using System;
using System.Xml;
using Epic.Release.Diagnostics;
using Epic.Release.Administration.Web;
using File = System.IO.File;

namespace Epic.EnterpriseServices.Deployment
{
    class InterconnectMachineKeySetting : AutomationObservableBase
    {
        /// <summary>
        /// Both keys must be non-empty; the exception message carries only the parameter name.
        /// </summary>
        internal InterconnectMachineKeySetting(string decryptionKey, string validationKey)
        {
            if (String.IsNullOrEmpty(decryptionKey))
            {
                throw new ArgumentException("decryptionKey");
            }
            if (String.IsNullOrEmpty(validationKey))
            {
                throw new ArgumentException("validationKey");
            }

            MachineDecryptionKey = decryptionKey;
            MachineValidationKey = validationKey;
        }

        internal string MachineDecryptionKey { get; set; }
        internal string MachineValidationKey { get; set; }

        internal void SetMachineKeys(bool whatIf)
        {
            string webConfigPath = GetWebConfigFilePath();
            // The file is created first because SetMachineKeysInternal opens an existing document
            // at this path.
            if (!ConfigFileExists(webConfigPath))
            {
                OnVerbose("Creating IIS web configuration file at " + webConfigPath + ".");

                if (!whatIf)
                {
                    CreateWebConfigFile(webConfigPath);
                }

                OnVerbose("IIS web configuration file " + webConfigPath + " created.");
            }

            OnVerbose("Setting up machine keys in " + webConfigPath + ".");

            if (!whatIf)
            {
                this.SetMachineKeysInternal(webConfigPath);
            }

            OnVerbose("Machine keys have been set up.");
        }

        internal virtual string GetWebConfigFilePath()
        {
            // Uses the same configuration lookup as Get-InterconnectDefaultSiteMachineKeyMethods,
            // so both commands work on the same file.
            return System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/").FilePath;
        }

        internal virtual bool ConfigFileExists(string configFile)
        {
            return File.Exists(configFile);
        }

        internal virtual void CreateWebConfigFile(string webConfigPath)
        {
            try
            {
                using (XmlWriter writer = GetXmlWriter(webConfigPath))
                {
                    // Writes an XML declaration and a configuration element holding an empty
                    // system.web element; disposing the writer at the end of the using block
                    // flushes it to disk.
                    writer.WriteStartDocument();
                    writer.WriteStartElement("configuration");
                    writer.WriteStartElement("system.web");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToCreateWebConfigFileError(ex, this));

                OnDebug(ex);
            }
        }

        private XmlWriter GetXmlWriter(string webConfigPath)
        {
            return XmlWriter.Create(webConfigPath);
        }

        internal virtual void SetMachineKeysInternal(string webConfigPath)
        {
            try
            {
                WebConfigurationDocument document = new WebConfigurationDocument(webConfigPath);

                // The algorithms are fixed here, AES for decryption and SHA1 for validation,
                // whatever keys are passed in.
                document.SetMachineKey(
                    false,
                    MachineKeyDecryptionAlgorithm.AES,
                    MachineDecryptionKey,
                    MachineKeyValidationAlgorithm.SHA1,
                    MachineValidationKey);

                document.Commit();
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToSetMachineKeysError(ex, this));

                OnDebug(ex);
            }
        }
    }
}
