/*
 * Deploys one XML config file by reading the local copy, merging in the incoming settings and
 * writing the result back to the same path. The public Process method is the single entry point.
 * It loads the local file into T, treats a missing file as a fresh install, hands local and
 * incoming objects to the subclass's MergeConfigurations, and saves. Each stage logs through the
 * observable base and rethrows failures after reporting them. IsSupported and SupportedType let a
 * factory pick the handler for a type name.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using DorroRio.Printing.Deployment.Configuration;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace DorroRio.Printing.Deployment.PrintConfigFile
{
    public abstract class PrintConfigFileBase<T> : AutomationObservableBase, IPrintConfigFile where T : class, new()
    {
        public abstract string ConfigFileName { get; }
        public abstract string SupportedType { get; }

        /// <summary>
        /// Merges configuration settings for a class
        /// </summary>
        protected abstract T MergeConfigurations(T configLocal, T configToSave);

        /// <summary>
        /// Subclasses can supply serializer overrides, which apply to reading and saving the local
        /// file but not to the incoming document.
        /// </summary>
        protected virtual XmlAttributeOverrides EPSConfigOverride => null;

        public void Process(string installPath, XmlDocument configToSave) //interface
        {
            T configLocal;

            string filePath = FileSystemOperations.CombinePath(installPath, ConfigFileName);

            ///Read the configuration from the local machine
            OnVerbose("Reading data from the local " + filePath + " file");

            try
            {
                configLocal = PrintConfigurationHelper.LoadFromConfigFile<T>(filePath, EPSConfigOverride);
                // A null load result counts as a broken file. It is thrown into the generic catch
                // below, which reports and rethrows it.
                if (configLocal == null)
                {
                    throw new ArgumentNullException(
                        "configLocal",
                        "Failed to de-serialize the local XML file " + filePath +
                        ", the local XML file may be broken");
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // Reports a missing install directory with a message naming installPath, then
                // rethrows the original exception.
                OnError(Knowledgebase.GetFailedToDeserializeLocalEpsXmlFileError(GetEPSDirectoryNotFound(installPath), filePath));
                OnDebug(ex);
                throw;
            }
            catch (FileNotFoundException ex)
            {
                // A missing file is not an error: configLocal stays null, so the incoming config
                // is saved whole.
                OnVerbose("Could not find " + filePath + " file on " + Dns.GetHostName() + ", new configuration file will be deployed to this server.");
                configLocal = null;
                OnDebug(ex);
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToDeserializeLocalEpsXmlFileError(ex, filePath));
                OnDebug(ex);
                throw;
            }

            ///Give configLocal some values from the remote <see cref="configToSave"/>
            OnVerbose("Updating configuration.");
            try
            {
                // Incoming XML that fails to deserialize or merge is reported here and rethrown.
                configLocal = Process(configLocal, configToSave); //pick the overwriting values
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToDeserializeKuiperEpsXmlFileError(ex, filePath));
                OnDebug(ex);
                throw;
            }

            ///Save to the local machine's file
            OnVerbose("Saving the changes to the " + filePath + " file");
            try
            {
                PrintConfigurationHelper.Save(filePath, configLocal, EPSConfigOverride);
            }
            catch (DirectoryNotFoundException ex)
            {
                // On save, the exception reported and thrown is a new one naming the file path, in
                // place of the original.
                Exception dnfex = GetEPSDirectoryNotFound(filePath);
                OnError(Knowledgebase.GetFailedToSaveEpsXmlFileError(dnfex, filePath));
                OnDebug(ex);
                throw dnfex;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToSaveEpsXmlFileError(ex, filePath));
                OnDebug(ex);
                throw;
            }

            OnVerbose("The configuration file has been deployed to " + filePath + " successfully.");
        }

        private T Process(T configLocal, XmlDocument configToSave)
        {
            if (configToSave == null)
            {
                // A null document always throws, even when a local config exists.
                throw new ArgumentNullException("configToSave", "Failed to de-serialize the configuration data, configuration data can not be null.");
            }
            else
            {
                T configToSaveData = PrintConfigurationHelper.LoadFromConfigFile<T>(configToSave, null);
                // With no local file the incoming settings are used as they are; otherwise the
                // subclass decides which fields overwrite local ones.
                return configLocal == null ? configToSaveData : MergeConfigurations(configLocal, configToSaveData);
            }
        }

        private Exception GetEPSDirectoryNotFound(string dirPath)
        {
            var message = $"Could not find path {dirPath} on {Dns.GetHostName()}, please verify that you have the EPS application installed correctly.";
            return new DirectoryNotFoundException(message);
        }

        public bool IsSupported(string configType) //interface
        {
            // Case-insensitive ordinal match, so "auxiliary" selects the Auxiliary handler.
            return SupportedType.Equals(configType, StringComparison.OrdinalIgnoreCase);
        }

    }
}
