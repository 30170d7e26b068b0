using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// we want to deploy th xml of this with the managed configuration so we will load the values as namevalue pairs, when the config is being saved
    /// we will remove all the items that have been defined by the system so as to save off nothing but the custom configuration defined on this machine
    /// </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.unhandledxmlconfig")]
    public class UndefinedConfigFilesXmlConfig : InterconnectXmlConfigBase, IXmlConfigurationHelper, IManagedDeploymentTask, IDeployedExtensibleConfig
    {
        /// <summary>
        /// The different configuration file types that should be skipped.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        private static readonly HashSet<string> ConfigurationFilesToSkip = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            @"Web\Views\OAuth2\web.config",
            @"Web\Views\Web.config",
            @"Web\App_Data\Config\DICOMCCPWebGatewayUnique.config"
        };

        /// <summary>
        /// Serializer used to serialize the contents between the wrapping configuration root node
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        [NonSerialized]
        [XmlIgnore]
        private static readonly XmlSerializer MyXmlSerializer = new XmlSerializer(typeof(UndefinedConfigFilesXmlConfig));

        /// <summary>
        /// A custom XmlDocument / string coupler
        /// </summary>
        [Serializable]
        public class FileNameContentCoupler
        {
            /// <summary>
            /// The empty Constructor
            /// </summary>
            [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
            public FileNameContentCoupler()
            { }

            /// <summary>
            /// Constructor that takes the file name and xml document
            /// </summary>
            [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            public FileNameContentCoupler(string fileName, XmlDocument content)
                : this(fileName, content.OuterXml)
            {
            }

            /// <summary>
            /// Constructor that takes the file name and an xml 
            /// </summary>
            [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
            public FileNameContentCoupler(string fileName, string xmlNodeContent)
            {
                // Both the name and the content are URL-encoded when stored. Anyone reading them
                // has to decode them, as Save, Load and the filter do.
                FileName = WebUtility.UrlEncode(fileName);
                Content = WebUtility.UrlEncode(xmlNodeContent);
            }

            /// <summary>
            /// The file name which the content exists
            /// </summary>
            [XmlAttribute]
            public string FileName { get; set; }

            /// <summary>
            /// The content
            /// </summary>
            [XmlText]
            [SensitiveConfigurationData]
            public string Content { get; set; }

            /// <summary>
            /// Determines whether the specified Object is equal to the current Object
            /// </summary>
            [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
            public override bool Equals(object obj)
            {
                var other = obj as FileNameContentCoupler;
                if(other == null)
                {
                    return false;
                }

                // Names and contents are compared in their encoded form and ignoring case.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, FileName, other.FileName, false)
                       && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Content, other.Content, false);
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, FileName),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Content)
                    );
            }
        }

        /// <summary>
        /// This is the core of the class, a name/value pair containing the file name and the contents of that file
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<FileNameContentCoupler> Files { get; set; }

        /// <summary>
        /// The constructor
        /// </summary>
        public UndefinedConfigFilesXmlConfig()
        {
            // The list starts empty, so a new instance serializes with no Files.
            Files = new List<FileNameContentCoupler>();
        }

        /// <summary>
        /// Gets the config file |  Note: there is no root.config for this class, so we simply return an empty string.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile => string.Empty;

        #region IXmlConfigurationHelper Implementation

        /// <summary>
        /// Save on this object will retain all the defaults from the source defaults and then only update those values that are defined within this source xml.
        /// This was done to greatly reduce complexity of the code, at the same time protecting only those values that are defined directly in source code
        /// The difference is, that otherwise our install began to look like the .config.default files which is less than useful to the administrator.
        /// </summary>
        void IXmlConfigurationHelper.Save(XmlDocument xml)
        {
            // it is possible this was saved off as some sort of last ditch effort to write config, which means this deployment task vanished due to config exception.
            // so lets steal it from somewhere else.
            if(_taskSpecificMessages == null)
            {
                // This field is marked NonSerialized, and its initializer does not run for
                // instances that are created by deserialization, so it may be null here.
                _taskSpecificMessages = new List<DeploymentTaskMessage>();
            }

            var interconnectHelper = (IXmlConfigurationHelper)this;
            if(string.IsNullOrWhiteSpace(interconnectHelper.InstanceRootPath))
            {
                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "InstanceRootPath not defined"));
                // The warning is recorded before the exception is thrown, so callers that read
                // TaskMessages still see the reason.
                throw new InvalidOperationException("Instance path has not been initialized");
            }

            // The document is loaded again here. The instance being saved is not what gets
            // written, so what is written is whatever the XML holds.
            var unknownFilesToPersist = (UndefinedConfigFilesXmlConfig)interconnectHelper.Load(xml);
            if(unknownFilesToPersist == null
               || unknownFilesToPersist.Files == null
               || unknownFilesToPersist.Files.Count == 0)
            {
                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, "No content to save"));
                return;
            }

            var newContentXmlDocument = new XmlDocument();

            foreach(var fileNameContentCoupler in unknownFilesToPersist.Files)
            {
                try
                {
                    // decode the data from the filename which may have backslashes in it, and decode the actual content to save, which could be potentially troublesome otherwise.
                    fileNameContentCoupler.FileName = WebUtility.UrlDecode(fileNameContentCoupler.FileName);
                    // Decoding happens in place, so after Save the items hold plain text rather
                    // than encoded values.
                    fileNameContentCoupler.Content = WebUtility.UrlDecode(fileNameContentCoupler.Content);

                    // The skip list is checked against the decoded relative name and ignores case.
                    if(ConfigurationFilesToSkip.Contains(fileNameContentCoupler.FileName))
                    {
                        _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Verbose, $"File: {fileNameContentCoupler.FileName} is not managed by Kuiper. Skipping saving this file."));
                        continue; // do not write this file, it is something that we do not deploy in the configuration
                    }

                    // Content that is not valid XML throws here and is caught below, so only that
                    // one file fails. The same document object is reused for every file, and
                    // LoadXml replaces its contents.
                    newContentXmlDocument.LoadXml(fileNameContentCoupler.Content.Trim());

                    var fullFilePathOnDisk = Path.Combine(interconnectHelper.InstanceRootPath, fileNameContentCoupler.FileName);

                    // Paths that resolve outside the instance root, for example through "..\", are
                    // not written.
                    if(!IsPathWithinFolder(interconnectHelper.InstanceRootPath, fullFilePathOnDisk))
                    {
                        _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, $"File: {fileNameContentCoupler.FileName} is outside the instance folder. Skipping saving this file."));
                        continue;
                    }

                    // This is a substring match, so any name containing "net.config" goes through
                    // the merge step. The merge passes the new content as the source and the file
                    // on disk as the destination.
                    if(fileNameContentCoupler.FileName.Contains(@"net.config"))
                    {
                        var oldXmlDocumentFromDisk = new XmlDocument();
                        if(File.Exists(fullFilePathOnDisk))
                        {
                            oldXmlDocumentFromDisk.Load(fullFilePathOnDisk);

                            var xmlCopyHelper = new CopyEnvironmentAttributesHelper();
                            newContentXmlDocument = xmlCopyHelper.MergeXml(newContentXmlDocument, oldXmlDocumentFromDisk);
                        }
                        else
                        {
                            // if there is no net.config on disk, do not make one.  it will be deployed within the EpicNetSection of the configurations.
                            // we do not want to first save this wrong location of the net.config, and then have the official one be deployed to the correct location.
                            continue;
                        }
                    }

                    // make, if necessary, the directory of the file to be saved off
                    var justTheDirectory = Path.GetDirectoryName(fullFilePathOnDisk);
                    // The directory is created only after every skip check has passed, so skipped
                    // files never leave empty folders behind.
                    if(!Directory.Exists(justTheDirectory))
                    {
                        _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, $"Created folder: {justTheDirectory}"));
                        Directory.CreateDirectory(justTheDirectory);
                    }

                    // The file is overwritten in full, as indented UTF-8.
                    using(var w = new XmlTextWriter(fullFilePathOnDisk, Encoding.UTF8))
                    {
                        w.Formatting = Formatting.Indented;
                        newContentXmlDocument.WriteTo(w);
                        w.Flush();
                    }

                    _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Verbose, $"File: {fileNameContentCoupler.FileName}"));
                }
                catch(Exception ex)
                {
                    // A failing file is recorded as a warning and the loop moves on to the
                    // remaining files. The message includes only the content length, not the content.
                    _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "Failed to save file: " + fileNameContentCoupler.FileName + "\r\n\tReason: " + ex));
                    _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "Content length: " + (fileNameContentCoupler.Content == null ? 0 : fileNameContentCoupler.Content.Length)));
                }
            }
        }

        /// <summary>
        /// Determines whether the given path resolves to a location inside the given folder.
        /// </summary>
        private static bool IsPathWithinFolder(string folder, string path)
        {
            var folderFullPath = Path.GetFullPath(folder);
            // A trailing separator is added so that a sibling folder such as "C:\InstanceX" does
            // not match the prefix "C:\Instance".
            if(!folderFullPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                folderFullPath += Path.DirectorySeparatorChar;
            }

            // The comparison ignores case, which matches case-insensitive Windows paths.
            return Path.GetFullPath(path).StartsWith(folderFullPath, StringComparison.OrdinalIgnoreCase);
        }

        #region XML Conversion Methods

        /// <summary>
        /// Loads the xml information in the XmlDocument into whatever format it needs to be in during runtime.
        /// </summary>
        XmlDocument IXmlConfigurationHelper.ConvertToXml(object value)
        {
            if(_taskSpecificMessages == null)
            {
                _taskSpecificMessages = new List<DeploymentTaskMessage>();
            }

            // create a dummy xml root node
            var basicConfigXmlDocument = new XmlDocument();
            // Every result is wrapped in a configuration root, and Load rejects any other root
            // name.
            basicConfigXmlDocument.LoadXml("<configuration />");

            var convertedConfig = value as UndefinedConfigFilesXmlConfig;

            if(convertedConfig != null && convertedConfig.Files != null && convertedConfig.Files.Count > 0)
            {
                var index = 1;
                foreach(var item in convertedConfig.Files)
                {
                    if(item == null)
                    {
                        _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, $"File[{index}].Is Null: true"));
                    }
                    else
                    {
                        var fileName = WebUtility.UrlDecode(item.FileName);
                        _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, $"File[{index}]: {fileName}"));
                    }

                    index++;
                }
            }
            else
            {
                // A missing, empty or non-matching value yields only the bare root, and Load later
                // returns null for that.
                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, " empty source content"));
                return basicConfigXmlDocument;
            }

            // convert this class to an xml node using the .net serializer
            var xmlFromValue = new XmlDocument();
            using(var w = new XmlTextWriter(new MemoryStream(), Encoding.UTF8))
            {
                w.Formatting = Formatting.Indented;
                MyXmlSerializer.Serialize(w, value);

                w.Flush();
                // The stream is rewound so the document loads from the start of what was just
                // serialized.
                w.BaseStream.Position = 0;
                xmlFromValue.Load(w.BaseStream);
            }

            // remove xml data not needed
            xmlFromValue.DocumentElement.RemoveAttribute(@"xmlns:xsd");
            // The namespace declarations are removed so the wrapped element carries only the file
            // entries.
            xmlFromValue.DocumentElement.RemoveAttribute(@"xmlns:xsi");

            // append the root node with the xmlFromValue which consists of the file names and encoded values of the xml that was saved off.
            basicConfigXmlDocument.DocumentElement.AppendChild(basicConfigXmlDocument.ImportNode(xmlFromValue.DocumentElement, true));

            // at this time we have a fun little xml document that later gets saved off to disk where it is pulled apart and chopped into pieces.
            return basicConfigXmlDocument;
        }

        /// <summary>
        /// Native xml loader method. The object deserialization happens here, which is only calls the deserialize method at the end.
        /// </summary>
        object IXmlConfigurationHelper.Load(XmlDocument xmlDocument)
        {
            if(_taskSpecificMessages == null)
            {
                _taskSpecificMessages = new List<DeploymentTaskMessage>();
            }

            _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, @"Loading unmanaged configuration."));

            if(xmlDocument == null)
            {
                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "The XmlDocument being loaded is null"));
                throw new ArgumentNullException("xmlDocument");
            }

            // A document with no root element makes DocumentElement null, so this line throws
            // NullReferenceException rather than the exception below.
            if(xmlDocument.DocumentElement.LocalName != "configuration")
            {
                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "Unexpected root XmlNode name: " + xmlDocument.DocumentElement.LocalName));
                throw new InvalidOperationException("Unable to parse the xmlDocument, it does not consist of a root node of 'configuration'.");
            }

            XmlNode firstValidChildNode = null;
            // Comments and whitespace before the element are skipped. Only the first element is
            // deserialized, and any later siblings are ignored.
            foreach(XmlNode node in xmlDocument.DocumentElement.ChildNodes)
            {
                // search for this unknown config xml element within the generic configuration element (the file that is being read into memory).
                if(node.NodeType == XmlNodeType.Element)
                {
                    firstValidChildNode = node;
                    break;
                }
            }

            if(firstValidChildNode == null)
            {
                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "Failed to find expected root XmlNode."));
                return null;
            }

            using(var reader = new XmlNodeReader(firstValidChildNode))
            {
                try
                {
                    var returnValue = MyXmlSerializer.Deserialize(reader) as UndefinedConfigFilesXmlConfig;

                    if(returnValue == null)
                    {
                        _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, "Deserialized = null: true"));
                    }
                    else
                    {
                        if(returnValue.Files != null)
                        {
                            _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, $"File count: {returnValue.Files.Count}"));
                            var index = 1;
                            foreach(var item in returnValue.Files)
                            {
                                // Item names are decoded only for logging. The returned items stay
                                // encoded.
                                var fileName = WebUtility.UrlDecode(item.FileName);
                                _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, $"File[{index}]: {fileName}"));
                                index++;
                            }
                        }
                        else
                        {
                            _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Debug, "Deserialized but Files[] = null: true"));
                        }
                    }

                    return returnValue;
                }
                catch(Exception ex)
                {
                    _taskSpecificMessages.Add(new DeploymentTaskMessage(DeploymentTaskMessageType.Warning, "Failed to deserialize: " + ex));
                    // The original exception is kept as the inner exception after it has been
                    // logged.
                    throw new InvalidOperationException("Failed to deserialize configuration XmlNode to an instance of the object.", ex);
                }
            }
        }

        /// <summary>
        /// Native xml loader method
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        object IXmlConfigurationHelper.Load()
        {
            return null;
        }

        /// <summary>
        /// The instance root path property backing field.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        [NonSerialized]
        [XmlIgnore]
        private string _instanceRootPath;

        /// <summary>
        /// Gets or sets the instance root path, which is the path to the instance of the product installation.
        /// </summary>
        string IXmlConfigurationHelper.InstanceRootPath
        {
            get
            {
                return _instanceRootPath;
            }
            set
            {
                // The root path can be set only once. After it has a non-blank value, any further
                // assignment throws, even the same value.
                if(!string.IsNullOrWhiteSpace(_instanceRootPath))
                {
                    throw new InvalidOperationException("Unable to change the instance root path.");
                }

                _instanceRootPath = value;
            }
        }

        /// <summary>
        /// The backing field of the instance name
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        [NonSerialized]
        [XmlIgnore]
        private string _instanceName;

        /// <summary>
        /// The backing field of the service name
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        [NonSerialized]
        [XmlIgnore]
        private string _fullInstanceName;

        /// <summary>
        /// Sets the instance name, only used to Load this object into memory
        /// </summary>
        string IXmlConfigurationHelper.InstanceName
        {
            get
            {
                return _instanceName;
            }
            set
            {
                // Like the root path, the name can be set only once.
                if(!string.IsNullOrWhiteSpace(_instanceName))
                {
                    throw new InvalidOperationException("Unable to change the instance name.");
                }

                _instanceName = value;

                // The full service name is derived right away from the name that was just
                // assigned.
                _fullInstanceName = Epic.EnterpriseServices.DeploymentUtilities.InterconnectDeploymentHelper.GetInstanceServiceName(_instanceName);
            }
        }

        #endregion //XML Conversion Methods

        #endregion //IXmlConfigurationHelper Implementation

        #region IDeployedExtensibleConfig Implementation

        /// <summary>
        /// We need to filter the content that has been deployed.
        /// </summary>
        void IDeployedExtensibleConfig.ComputeImportedProperties(object oldConfig)
        {
            if(Files == null)
            {
                return;
            }

            // The filter yields lazily, so the list is built here, and the filtered result
            // replaces Files.
            Files = new List<FileNameContentCoupler>(FilterItemsForSaving(Files));
        }

        /// <summary>
        /// Method used to filter configuration to be saved
        /// </summary>
        private IEnumerable<FileNameContentCoupler> FilterItemsForSaving(IEnumerable<FileNameContentCoupler> files)
        {
            foreach(var item in files)
            {
                // skip some config files that should not be deployed
                var decodedName = WebUtility.UrlDecode(item.FileName);
                // The name is decoded before the check because stored names are URL-encoded.
                if(ConfigurationFilesToSkip.Contains(decodedName))
                {
                    continue;
                }

                // do not save the .exe.configs to the _managedConfigDirectory, only the the configs that match up with Interconnect definitions (minus some specific skips)
                var fileName = Path.GetFileName(decodedName);
                // These names match at any folder depth, unlike the skip list, which needs the
                // exact relative path.
                if(fileName.Equals("PrecompiledApp.config", StringComparison.OrdinalIgnoreCase) ||
                   fileName.EndsWith(".exe.config", StringComparison.OrdinalIgnoreCase) ||
                   fileName.Equals("DICOMwebGatewayUnique.config", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                yield return item;
            }
        }

        /// <summary>
        /// No need to filter out content to not be deployed.
        /// </summary>
        void IDeployedExtensibleConfig.ComputeDeploymentProperties(object remoteConfig, EpicNetConfiguration netConfig)
        {
            // nothing to filter out.
        }

        #endregion

        #region IManagedDeploymentTask Implementation

        /// <summary>
        /// The backing field of messages to be returned by the code when things go wrong or are debuggable.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2236:CallBaseClassMethodsOnISerializableTypes")]
        [NonSerialized]
        [XmlIgnore]
        private List<DeploymentTaskMessage> _taskSpecificMessages = new List<DeploymentTaskMessage>();

        /// <summary>
        /// Gets messages returned to a client of the deployment task.
        /// </summary>
        [XmlIgnore]
        List<DeploymentTaskMessage> IManagedDeploymentTask.TaskMessages
        {
            get
            {
                return _taskSpecificMessages;
            }
        }

        #endregion // IManagedDeploymentTask Implementation

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override bool Equals(object obj)
        {
            var other = obj as UndefinedConfigFilesXmlConfig;

            if(other == null)
            {
                return false;
            }

            // Items are compared with their own Equals, which ignores case.
            return EqualityHelper.AreEnumerablesEqual(EqualityComparer<FileNameContentCoupler>.Default, Files, other.Files, false);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override int GetHashCode()
        {
            return EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<FileNameContentCoupler>, FileNameContentCoupler>.Default, Files);
        }
    }
}
