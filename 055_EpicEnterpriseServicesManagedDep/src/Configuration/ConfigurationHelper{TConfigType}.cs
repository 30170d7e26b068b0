using System.IO;
using System.Text;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// You can pass any class that can be a valid XML document.
    /// </summary>
    public class ConfigurationHelper<TConfigType> : IXmlConfigurationHelper
        where TConfigType : class
    {
        /// <summary>
        /// Once created in memory the serializer is reused
        /// This is the recommended way for a memory leak prone class.
        /// </summary>
        static readonly XmlSerializer _serializer = new XmlSerializer(typeof(TConfigType));
        /// <summary>
        /// Only the explicit interface implementation of InstanceRootPath reads this field, and it
        /// is set only in the constructor, so every path this helper resolves depends on the root
        /// passed at construction.
        /// </summary>
        string _rootInstancePath;
        /// <summary>
        /// This stays null until it is set once through the interface; a later set is rejected
        /// while the current value is neither null nor whitespace.
        /// </summary>
        string _instanceName;
        readonly string _fileName;

        /// <summary>
        /// Neither argument is checked here. A null root path or file name only fails later, when
        /// GetFilePath calls Path.Combine during Load or Save.
        /// </summary>
        public ConfigurationHelper(string rootInstancePath, string fileName)
        {
            _rootInstancePath = rootInstancePath;
            _fileName = fileName;
        }

        /// <summary>
        /// Converts the config xml doc into object.
        /// This method accepts a xml document in the format of:
        /// <configuration>
        ///    <[config name (E.g: epic.claims.3M)] ...>
        ///    </...>
        /// </configuration>;
        /// </summary>
        public TConfigType Load(XmlDocument xmlDocument)
        {
            if (xmlDocument == null)
            {
                throw new ArgumentNullException("xmlDocument");
            }

            // A document with no root element would make DocumentElement null and throw
            // NullReferenceException here, not one of the explicit exceptions below.
            if (xmlDocument.DocumentElement.LocalName != "configuration")
            {
                throw new InvalidOperationException("Unable to parse the xmlDocument, it does not consist of a root node of 'configuration'.");
            }

            XmlNode xmlNode = null;
            // Only the first element child of configuration is deserialized, so comments,
            // whitespace and text nodes before it are skipped, and any further sibling elements
            // are ignored.
            foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                xmlNode = node;
                break;
            }

            if (xmlNode == null)
            {
                // A configuration root with no element children gives null rather than an
                // exception, so callers of Load must handle a null result.
                return null;
            }

            using (var reader = new XmlNodeReader(xmlNode))
            {
                try
                {
                    // The root element name must match the XmlRoot of TConfigType, for example
                    // epic.claims.3M for Claims3mXmlConfig; otherwise Deserialize throws and the
                    // error is wrapped below.
                    return (TConfigType)_serializer.Deserialize(reader);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Failed to deserialize configuration XmlNode to an instance of the object.", ex);
                }
            }
        }

        /// <summary>
        /// Attempts to load the config at the instance config store. 
        /// The logic is encapsulated in here to limit the scope of affected code when 
        /// we change the config store location. 
        /// </summary>
        public TConfigType Load()
        {
            var configFilePath = GetFilePath();

            // GetFilePath returns null when neither config folder exists under the root, so the
            // message here never shows a path.
            if (string.IsNullOrEmpty(configFilePath))
            {
                throw new DirectoryNotFoundException($"Unable to locate configuration file directory {configFilePath}.");
            }

            if (!File.Exists(configFilePath))
            {
                throw new FileNotFoundException($"Unable to locate configuration file {configFilePath}.");
            }

            var fileDoc = new XmlDocument();
            try
            {
                using (var fs = File.OpenRead(configFilePath))
                {
                    fileDoc.Load(fs);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Every failure while opening or parsing the file is reported as invalid XML,
                // including access and IO errors; the real cause is kept in the inner exception.
                throw new FileLoadException($"Unable to load the configuration file, {configFilePath}, it does not contain valid XML.", ex);
            }

            return Load(fileDoc);
        }

        /// <summary>
        /// Saves the config to the instance config store. 
        /// The logic is encapsulated in here to limit the scope of affected code when 
        /// we change the config store location.
        /// </summary>
        public void Save(TConfigType value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var xml = ConvertToXml(value);

            Save(xml);
        }

        /// <summary>
        /// Saves the specified config at the specified instance root path
        /// </summary>
        public void Save(XmlDocument xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException("xml");
            }

            var settings = new XmlWriterSettings {Indent = true};

            // GetFilePath may return null when no config folder exists, and XmlWriter.Create then
            // throws ArgumentNullException, since Save has no directory check of its own. An
            // existing file is overwritten.
            using (var xmlWriter = XmlWriter.Create(GetFilePath(), settings))
            {
                xml.Save(xmlWriter);
            }
        }

        /// <summary>
        /// Creates the XML configuration document according to the value object's mapping.
        /// </summary>
        public XmlDocument ConvertToXml(TConfigType value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The serialized object is wrapped in a configuration root, which is the same shape
            // that Load(XmlDocument) expects to read back.
            xmlDoc.LoadXml("<configuration />");
            XmlDocument childDoc = new XmlDocument();

            using (XmlTextWriter writer = new XmlTextWriter(new MemoryStream(), Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                // Serialize the value
                _serializer.Serialize(writer, value);
                // Load the serialized value so the namespace attributes can be removed later
                writer.Flush();
                // The position is rewound after Flush so that Load reads the bytes that were just
                // written from the start of the stream.
                writer.BaseStream.Position = 0;
                childDoc.Load(writer.BaseStream);
            }

            // XmlSerializer adds the xsd and xsi namespace declarations to the root element;
            // removing them keeps the saved files stable and makes OuterXml comparisons depend
            // only on the data.
            childDoc.DocumentElement.RemoveAttribute("xmlns:xsd");
            childDoc.DocumentElement.RemoveAttribute("xmlns:xsi");

            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(childDoc.DocumentElement, true));
            return xmlDoc;
        }

        private string GetFilePath()
        {
            // The primary location is Web\App_Data\Config under the instance root; for example, a
            // root of C:\Inst and the file Claims.3M.config give
            // C:\Inst\Web\App_Data\Config\Claims.3M.config.
            var configDir = Path.Combine(_rootInstancePath, Configuration.ConfigurationConstants.ConfigFolder);

            if (Directory.Exists(configDir))
            {
                return Path.Combine(configDir, _fileName);
            }

            // fall back - for old systems
            configDir = Path.Combine(_rootInstancePath, "Config");
            // The Config folder is used only when the primary folder is missing, so if both
            // folders exist the primary one always wins.
            if (Directory.Exists(configDir))
            {
                return Path.Combine(configDir, _fileName);
            }

            return null;
        }

        void IXmlConfigurationHelper.Save(XmlDocument xml)
        {
            Save(xml);
        }

        XmlDocument IXmlConfigurationHelper.ConvertToXml(object value)
        {
            // A value of another type and a null value both fail here with the same
            // ArgumentException.
            var config = value as TConfigType;
            if (config == null)
            {
                throw new ArgumentException("value");
            }

            return ConvertToXml(config);
        }

        object IXmlConfigurationHelper.Load(XmlDocument doc)
        {
            return Load(doc);
        }

        object IXmlConfigurationHelper.Load()
        {
            return Load();
        }

        /// <summary>
        /// Accesses the underlying instance root path
        /// </summary>
        string IXmlConfigurationHelper.InstanceRootPath
        {
            get => _rootInstancePath;
            // The root path is fixed at construction, so any attempt to set it through the
            // interface throws.
            set => throw new NotImplementedException("Instance root path cannot be set.");
        }

        string IXmlConfigurationHelper.InstanceName
        {
            get => _instanceName;
            set
            {
                // The name can be assigned only while it is null, empty or whitespace, so it can
                // be filled in once but not changed afterwards.
                if (!string.IsNullOrWhiteSpace(_instanceName))
                {
                    throw new InvalidOperationException("Unable to change the instance name.");
                }

                _instanceName = value;
            }
        }
    }
}
