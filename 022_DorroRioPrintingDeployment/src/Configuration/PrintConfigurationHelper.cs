using System;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DorroRio.Printing.Deployment.Configuration.EpicPrintService;

namespace DorroRio.Printing.Deployment.Configuration
{
    /// <summary>
    /// Helper methods for loading and saving XML configuration files
    /// </summary>
    public static class PrintConfigurationHelper
    {
        #region XML Configuration File

        /// <summary>
        /// Convert the Source object to an xml document
        /// </summary>
        public static XmlDocument ToXml<T>(T xmlDoc, XmlAttributeOverrides overrides = null)
            where T:class, new()
        {
            // The overrides-taking constructor is used only when overrides are supplied.
            var serializer = overrides != null ? new XmlSerializer(typeof(T), overrides) : new XmlSerializer(typeof(T));
            var doc = new XmlDocument();

            // An empty prefix/namespace pair stops the serializer adding xmlns:xsi and xmlns:xsd
            // to the root.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (XmlTextWriter tw = new XmlTextWriter(new MemoryStream(), System.Text.UTF8Encoding.UTF8))
            {
                serializer.Serialize(tw, xmlDoc, ns);
                // Buffered output must reach the memory stream before it is read back, or Load
                // could see truncated XML.
                tw.Flush();
                
                // The stream has to be rewound, because the writer leaves it at the end and Load
                // would then find no root element.
                tw.BaseStream.Position = 0;
                doc.Load(tw.BaseStream);
            }

            return doc;
        }
        
        /// <summary>
        /// Loads an XML file into a configuration object of type T
        /// </summary>
        /// <param name="fileName">The the name of the XML document to load</param>
        public static T LoadFromConfigFile<T>(string fileName, XmlAttributeOverrides overrides = null)
            where T : class, new()
        {
            T configFile;
            var serializer = overrides != null ? new XmlSerializer(typeof(T), overrides) : new XmlSerializer(typeof(T));
            // FileMode.Open throws if the file is missing, and nothing is created.
            using (Stream configFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Malformed XML or a root that doesn't match T surfaces as
                // InvalidOperationException from Deserialize.
                configFile = (T)serializer.Deserialize(configFileStream);
            }
            return configFile;
        }

        /// <summary>
        /// Loads an XML document into a configuration object, deserialized to the T object type
        /// </summary>
        /// <param name="configToSave">XML formatted configuration</param>
        /// <param name="overrides">Serialization overrides</param>
        /// <returns>An instance of T</returns>
        public static T LoadFromConfigFile<T>(XmlDocument configToSave, XmlAttributeOverrides overrides = null)
            where T : class, new()
        {
            T configFile;
            var serializer = overrides != null ? new XmlSerializer(typeof(T), overrides) : new XmlSerializer(typeof(T));
            // Reading starts at the document element, with the same overrides as the file
            // overload.
            configFile = (T)serializer.Deserialize(new XmlNodeReader(configToSave.DocumentElement));
            return configFile;
        }

        /// <summary>
        /// Saves the configuration object to a file as an XML configuration file.
        /// </summary>
        /// <param name="fileName">The filename to use when saving the object to an XML document.</param>
        public static void Save<T>(string fileName, T config, XmlAttributeOverrides overrides = null)
            where T : class, new()
        {
            // Create truncates any existing file before serializing, so an exception in Serialize
            // leaves it empty or partly written.
            using (var saveFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                var xs = overrides != null ? new XmlSerializer(typeof(T), overrides) : new XmlSerializer(typeof(T));
                // Unlike ToXml, no namespace set is passed, so the xsi and xsd declarations are
                // written.
                xs.Serialize(saveFileStream, config);
            }
        }

        /// <summary>
        /// Marks the listed members XmlIgnore, so the serializer neither reads nor writes them for
        /// this file layout. Members are named by string, so a rename in the settings classes must
        /// be repeated here.
        /// </summary>
        public static XmlAttributeOverrides CreateEpsConfigFile84Override()
        {
            var attrOverrides = new XmlAttributeOverrides();
            // One XmlAttributes instance is reused for every member.
            var ignoreAttr = new XmlAttributes { XmlIgnore = true };

            attrOverrides.Add(typeof(DirectorySettings), "Incoming", ignoreAttr);
            attrOverrides.Add(typeof(DirectorySettings), "Processed", ignoreAttr);
            attrOverrides.Add(typeof(DirectorySettings), "Failed", ignoreAttr);
            attrOverrides.Add(typeof(DirectorySettings), "Affiliate", ignoreAttr);
            attrOverrides.Add(typeof(DirectorySettings), "Log", ignoreAttr);

            attrOverrides.Add(typeof(CleanUpProcessSettings), "ProcessedDays", ignoreAttr);
            attrOverrides.Add(typeof(CleanUpProcessSettings), "FailedDays", ignoreAttr);
            attrOverrides.Add(typeof(CleanUpProcessSettings), "LogDays", ignoreAttr);
            attrOverrides.Add(typeof(CleanUpProcessSettings), "JobStatusCleanupTime", ignoreAttr);

            attrOverrides.Add(typeof(BlobServerSettings), "MaxRequestSize", ignoreAttr);
            attrOverrides.Add(typeof(BlobServerSettings), "WbsEncryptionKeys", ignoreAttr);

            attrOverrides.Add(typeof(AdvancedSettings), "FileEventBuffer", ignoreAttr);
            attrOverrides.Add(typeof(AdvancedSettings), "RemotePorts", ignoreAttr);

            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "JobQueues", ignoreAttr);
            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "EventManager", ignoreAttr);
            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "PrintToFile", ignoreAttr);
            
            return attrOverrides;
        }

        /// <summary>
        /// This hides a different set of members from the 84 override, so the two are not
        /// interchangeable.
        /// </summary>
        public static XmlAttributeOverrides CreateEpsConfigFilePre84Override()
        {
            var attrOverrides = new XmlAttributeOverrides();
            var ignoreAttr = new XmlAttributes { XmlIgnore = true };

            attrOverrides.Add(typeof(AdvancedSettings), "DisableXfdfToPdfConversion", ignoreAttr);
            attrOverrides.Add(typeof(AdvancedSettings), "PrintRtfAsPdf", ignoreAttr);

            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "HealthMonitor", ignoreAttr);
            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "JobStatusMonitor", ignoreAttr);
            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "ThirdPartyOutput", ignoreAttr);
            attrOverrides.Add(typeof(Deployment.Configuration.EpicPrintService.PrintServiceConfiguration), "Listeners", ignoreAttr);

            return attrOverrides;
        }
        
        /// <summary>
        /// The document is written as it stands, and Create truncates any existing file first.
        /// </summary>
        public static void Save(string fileName, XmlDocument config)
        {
            using (var saveFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                config.Save(saveFileStream);
            }
        }

        #endregion
    }

    /// <summary>
    /// Simple version management settings
    /// </summary>
    [Serializable]
    public class VersionSettings
    {
        /// <summary>
        /// The print service version in the form M.N with M for major and N for minor version
        /// </summary>
        [XmlAttribute("short")]
        public string Short { get; set; }

        /// <summary>
        /// The print service version in the form M.N.Q.R with M for major, N for minor, Q for fix, and R for build
        /// </summary>
        [XmlAttribute("dotted")]
        public string Dotted { get; set; }
    }
}
