/*
 * Holds the listener manager settings as an XML-serialized configuration and merges them across
 * deployments. Listener kinds and listener instances live in four lists: the local ListenerKinds
 * and Listeners, and the ImportedKinds and ImportedListeners carried over from an earlier
 * configuration. ComputeImportedProperties fills the imported lists from an old configuration.
 * ComputeDeploymentProperties reads those lists while folding a remote configuration and the local
 * lists into the final ListenerKinds and Listeners, then sets them to null. While merging, cache
 * listeners that have config XML are copied once per non-primary environment, and the envId
 * element in each copy's XML is rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    [XmlRoot("epic.enterpriseservices.listeners", IsNullable = false)]
    public class ListenerManagerConfig : InterconnectXmlConfigBase, IDeployedExtensibleConfig
    {
        /// <summary>
        /// Type names and kind names are plain strings. Of these constants, only CacheKind is
        /// compared against in this class: it picks cache listeners to convert from ListenerEntries
        /// and to scale out.
        /// </summary>
        public const string CacheListenerType = "Epic.EnterpriseServices.Listeners.CacheListener";
        public const string ArchivingDirectorType = "Epic.Archiving.ArchivingDirector, Epic.Archiving, Version=1.0.1.0, Culture=neutral, PublicKeyToken=null";
        public const string MsmqListenerType = "Epic.EnterpriseServices.Listeners.MsmqListener";
        public const string CacheDirectorType = "Epic.EnterpriseServices.Messaging.CacheDirector";
        public const string PublishingDirectorType = "Epic.EnterpriseServices.PubSub.PublishingDirector";
        public const string ACGType = "Epic.Clinical.ACGIntegrator.ACGFileListener, Epic.Clinical.ACGIntegrator, Version=1.0.1.0, Culture=neutral, PublicKeyToken=null";

        public const string ArchivingCacheKind = "ArchiveCacheListener";
        public const string PrintingCacheKind = "PrintingCacheListener";
        public const string CacheKind = "CacheListener";
        public const string MsmqKind = "MsmqListener";
        public const string PublishKind = "PublishListener";
        public const string BCAKind = "BCAServerMaster";
        public const string ACGKind = "ACGFileListener";
        public const string BCAType = "DorroRio.BCA.Server.Services.BCAServerMaster, DorroRio.BCA.Server.Services, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null";
        public const string HL7Kind = "HL7v2FileListener";
        public const string HL7Type = "Epic.Edi.HL7v2.FileListener.HL7v2FileListener, Epic.EDI.HL7v2.Services, Version=1.0.1.0, Culture=neutral, PublicKeyToken=null";

        /// <summary>
        /// This field is left out of XML; WaitBeforeAbortingThreadString reads and writes it as
        /// text instead.
        /// </summary>
        [XmlIgnore]
        public TimeSpan WaitBeforeAbortingThread;

        /// <summary>
        /// Maps a kind name to the listener type and optional director type that implement it.
        /// Every setter trims its value and keeps null as null, so " Cache " and "Cache" store the
        /// same name.
        /// </summary>
        [Serializable]
        public class ListenerKind
        {
            private string _name;

            [XmlAttribute("name")]
            public string Name
            {
                get { return _name; }
                set { _name = value?.Trim(); }
            }

            private string _listenerType;

            [XmlElement("listenerType")]
            public string ListenerType
            {
                get { return _listenerType; }
                set { _listenerType = value?.Trim(); }
            }

            private string _directorType;

            [DefaultValue("")]
            [XmlElement("directorType")]
            public string DirectorType
            {
                get { return _directorType; }
                set { _directorType = value?.Trim(); }
            }

            /// <summary>
            /// All three fields are compared ordinal case-insensitively. GetHashCode hashes the
            /// same fields with the same comparer, so kinds that are equal here also hash alike.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as ListenerKind;

                if (other == null)
                {
                    return false;
                }

                return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(ListenerType, other.ListenerType, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(DirectorType, other.DirectorType, StringComparison.OrdinalIgnoreCase);
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ListenerType), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, DirectorType));
            }
        }

        /// <summary>
        /// One configured listener: its kind, optional alias, instance count and free-form config
        /// XML. It implements ISerializable so that the config document can travel either as an
        /// XmlDocument or as its outer XML text, chosen by the streaming context.
        /// </summary>
        [Serializable]
        public class Listener : ISerializable
        {
            private string _kind;

            [XmlAttribute("kind")]
            public string Kind
            {
                get { return _kind; }
                set { _kind = value?.Trim(); }
            }

            private string _alias;

            [XmlAttribute("alias")]
            public string Alias
            {
                get { return _alias; }
                set { _alias = value?.Trim(); }
            }

            /// <summary>
            /// This is the number of instances requested; when the attribute is absent it stays 0.
            /// </summary>
            [XmlAttribute("instances")]
            public int Instances;

            /// <summary>
            /// Merging and de-duplication identify a listener by this value: the alias when one is
            /// set, otherwise the kind. Because Alias is trimmed but not nulled, an alias of only
            /// spaces gives an empty Name rather than falling back to Kind.
            /// </summary>
            [XmlIgnore]
            public string Name
            {
                get
                {
                    if (Alias != null)
                    {
                        return Alias;
                    }
                    else
                    {
                        return Kind;
                    }
                }
            }

            /// <summary>
            /// Holds the listener's config element as raw XML, so any schema can be stored; EnvId
            /// reads and edits an envId element inside it.
            /// </summary>
            [NonSerialized]
            [XmlAnyElement("config")]
            public XmlDocument ListenerConfig;

            /// <summary>
            /// The getter returns 1 when there is no config, or when the document does not contain
            /// exactly one envId element. Otherwise it parses the text of that element, so
            /// &lt;envId&gt;3&lt;/envId&gt; yields 3.
            /// </summary>
            [XmlIgnore]
            public int EnvId
            {
                get
                {
                    if (ListenerConfig == null)
                    {
                        return 1;
                    }

                    var envIdNodes = ListenerConfig.GetElementsByTagName("envId");
                    if (envIdNodes.Count == 1)
                    {
                        return int.Parse(envIdNodes.Item(0).FirstChild.Value);
                    }
                    else
                    {
                        return 1;
                    }
                }
                // Without a config document the setter does nothing. With exactly one envId
                // element, that element's text is replaced. Otherwise a new envId element is
                // appended under the document's first child, so the value shows up in OuterXml and
                // in later serialization.
                set
                {
                    if (ListenerConfig == null)
                    {
                        return;
                    }

                    // Does an element with the envId name already exist?  If so, we want to modify the val.
                    // If not, we need to create the node.
                    var envIdNodes = ListenerConfig.GetElementsByTagName("envId");
                    if (envIdNodes.Count == 1)
                    {
                        envIdNodes.Item(0).FirstChild.Value = value.ToString();
                    }
                    else
                    {
                        // Create an element with the name 'envId' and new value value
                        // This will set the environment Id to a non-default value
                        var idElement = ListenerConfig.CreateElement("envId");
                        var idText = ListenerConfig.CreateTextNode(value.ToString());
                        idElement.AppendChild(idText);
                        ListenerConfig.FirstChild.AppendChild(idElement);
                    }
                }
            }

            public Listener() { }
            
            /// <summary>
            /// A context whose State is 0 (no StreamingContextStates flags) reads ListenerConfig
            /// back as an XmlDocument object. Any other state reads it as XML text and parses it
            /// into a new document, leaving ListenerConfig null when no text was stored.
            /// GetObjectData makes the same State test, so the two must change together.
            /// </summary>
            protected Listener(SerializationInfo info, StreamingContext context)
            {
                this.Kind = (string)info.GetValue("Kind", typeof(string));
                this.Alias = (string)info.GetValue("Alias", typeof(string));
                this.Instances = (int)info.GetValue("Instances", typeof(int));
                if (context.State == 0)
                {
                    this.ListenerConfig = (XmlDocument)info.GetValue("ListenerConfig", typeof(XmlDocument));
                }
                else
                { 
                    string xmlText = (string)info.GetValue("ListenerConfig", typeof(string));
                    if (xmlText != null)
                    {
                        this.ListenerConfig = new XmlDocument();
                        this.ListenerConfig.LoadXml(xmlText);
                    }
                }
            }

            /// <summary>
            /// When a document exists and the context has state flags, the config is written as
            /// OuterXml text. Otherwise the XmlDocument itself, or null, is stored. Before it is
            /// stored, every comment node is removed from the live document, so serializing also
            /// changes ListenerConfig on this instance.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("Kind", this.Kind);
                info.AddValue("Alias", this.Alias);
                info.AddValue("Instances", this.Instances);
                if (this.ListenerConfig != null && context.State != 0)
                {
                    info.AddValue("ListenerConfig", this.ListenerConfig?.OuterXml);
                }
                else
                {
                    if (this.ListenerConfig != null)
                    {
                        var comments = this.ListenerConfig.SelectNodes("//comment()");
                        foreach (XmlNode comment in comments)
                        {
                            comment.ParentNode.RemoveChild(comment);
                        }
                    }
                    info.AddValue("ListenerConfig", this.ListenerConfig);
                }
            }

            /// <summary>
            /// Two listeners match when Kind, Alias, Name and Instances agree and their config
            /// documents have the same OuterXml. Text comparisons ignore case; two listeners with
            /// no config are equal on that point, because both sides are null.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as Listener;
                if (other == null)
                {
                    return false;
                }

                if (!string.Equals(Kind, other.Kind, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (!string.Equals(Alias, other.Alias, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (!string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (!string.Equals(ListenerConfig?.OuterXml, other.ListenerConfig?.OuterXml, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                return Instances.Equals(other.Instances);
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Kind),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Alias),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                    EqualityHelper.SafeGetHashCode(ListenerConfig?.OuterXml),
                    Instances.GetHashCode());
            }
        }

        /// <summary>
        /// A listener shape whose config is a typed CacheListenerConfig rather than raw XML.
        /// OnDeserializedMethod turns entries of the cache kind into Listener objects.
        /// </summary>
        [Serializable]
        public class ListenerEntry
        {
            private string _kind;

            [XmlAttribute("kind")]
            public string Kind
            {
                get { return _kind; }
                set { _kind = value?.Trim(); }
            }

            private string _alias;

            [XmlAttribute("alias")]
            public string Alias
            {
                get { return _alias; }
                set { _alias = value?.Trim(); }
            }

            [XmlAttribute("instances")]
            public int Instances;

            [XmlElement("config")]
            public CacheListenerConfig ListenerConfig;


            [XmlIgnore]
            public string Name
            {
                get
                {
                    if (Alias != null)
                    {
                        return Alias;
                    }
                    else
                    {
                        return Kind;
                    }
                }
            }
        }

        private List<ListenerKind> _listenerKinds;

        /// <summary>
        /// The list of imported imported kinds. The rule with regard to imported values and configuration user supplied
        /// entries is as follows:
        /// If the environment (X) is the base Environment (ie, 1), then the contents of the imported list will override
        /// any identical entries in the user supplied list.
        /// If the environment is scaled out but is not the base Environment, the the contents of the userlist will override
        /// the contents of the imported list on duplicate entries.
        /// </summary>
        [XmlArray]
        public List<ListenerKind> ImportedKinds = new List<ListenerKind>();

        /// <summary>
        /// ComputeImportedProperties fills this list. ComputeDeploymentProperties uses it to drop
        /// remote listeners with matching names, then sets it to null.
        /// </summary>
        [XmlArray]
        public List<Listener> ImportedListeners = new List<Listener>();

        /// <summary>
        /// The constructor starts with empty Listeners and ListenerEntries and a five-minute abort
        /// wait. ListenerKinds is not set here and stays null until deserialization or a caller
        /// assigns it.
        /// </summary>
        public ListenerManagerConfig()
        {
            ListenerEntries = new List<ListenerEntry>();
            Listeners = new List<Listener>();
            WaitBeforeAbortingThread = new TimeSpan(0, 5, 0);
        }
        
        /// <summary>
        /// Formats the wait as minutes and two-digit seconds, so the default of five minutes reads
        /// "5:00". The setter prefixes "0:" before parsing, so "2:30" becomes 0:2:30, two minutes
        /// and thirty seconds. Null or empty text keeps the current value.
        /// </summary>
        [XmlElement("waitBeforeAbortingThread")]
        public string WaitBeforeAbortingThreadString
        {
            get { return WaitBeforeAbortingThread.Minutes.ToString() + ":" + WaitBeforeAbortingThread.Seconds.ToString("00"); }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    WaitBeforeAbortingThread = TimeSpan.Parse("0:" + value);
                }
            }
        }

        [XmlArray("listenerKinds")]
        [XmlArrayItem("listenerKind", IsNullable = false)]
        public List<ListenerKind> ListenerKinds
        {
            get
            {
                return _listenerKinds;
            }
            set
            {
                _listenerKinds = value;
            }
        }

        [XmlArray("listeners")]
        [XmlArrayItem("listener", IsNullable = false)]
        public List<Listener> Listeners { get; set; }

        /// <summary>
        /// The abort wait is compared by its text form, and the four lists through each element
        /// type's Equals; ListenerEntries takes no part. GetHashCode combines the same five values.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ListenerManagerConfig;
            if (other == null)
            {
                return false;
            }

            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, WaitBeforeAbortingThreadString, other.WaitBeforeAbortingThreadString, false)
                && EqualityHelper.AreEnumerablesEqual(EqualityComparer<ListenerKind>.Default, ListenerKinds, other.ListenerKinds)
                && EqualityHelper.AreEnumerablesEqual(EqualityComparer<Listener>.Default, Listeners, other.Listeners)
                && EqualityHelper.AreEnumerablesEqual(EqualityComparer<ListenerKind>.Default, ImportedKinds, other.ImportedKinds)
                && EqualityHelper.AreEnumerablesEqual(EqualityComparer<Listener>.Default, ImportedListeners, other.ImportedListeners);
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, WaitBeforeAbortingThreadString),
                EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<ListenerKind>, ListenerKind>.Default, ListenerKinds),
                EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<Listener>, Listener>.Default, Listeners),
                EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<ListenerKind>, ListenerKind>.Default, ImportedKinds),
                EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<Listener>, Listener>.Default, ImportedListeners));
        }

        /// <summary>
        /// This is to preserve backwards compatibility 
        /// with older ListenerConfig XmlDocuments
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // This method runs after formatter deserialization, which does not call the
            // constructor, so Listeners can arrive null. It is created here before any converted
            // entries are added.
            if (this.Listeners == null)
            {
                this.Listeners = new List<Listener>();
            }
            // Only entries whose kind equals CacheKind (ignoring case) are converted. Entries of
            // other kinds are dropped when ListenerEntries is set to null below, which also keeps
            // the conversion from running twice on one object.
            if (ListenerEntries != null)
            {
                // The serializer writes each entry's CacheListenerConfig to memory as indented
                // UTF-8 XML. That XML is loaded into a fresh XmlDocument, and the xmlns:xsd and
                // xmlns:xsi declarations that XmlSerializer adds to the root element are then
                // removed.
                XmlSerializer configSerializer = new XmlSerializer(typeof(CacheListenerConfig));
                // copy the present configuration into the new listeners format
                foreach (var entry in ListenerEntries)
                {
                    // Turn the ListenerEntry into a Listener
                    if (string.Equals(entry.Kind, CacheKind, StringComparison.OrdinalIgnoreCase))
                    {
                        Listener l = new Listener()
                        {
                            Alias = entry.Alias,
                            Kind = entry.Kind,
                            Instances = entry.Instances
                        };

                        XmlDocument doc = new XmlDocument();
                        using (XmlTextWriter xmlWriter = new XmlTextWriter(new System.IO.MemoryStream(), System.Text.Encoding.UTF8))
                        {
                            xmlWriter.Formatting = Formatting.Indented;
                            configSerializer.Serialize(xmlWriter, entry.ListenerConfig);
                            xmlWriter.Flush();
                            // Without rewinding, Load would start at the end of the stream and
                            // find no XML.
                            xmlWriter.BaseStream.Position = 0;
                            doc.Load(xmlWriter.BaseStream);
                        }
                        doc.DocumentElement.RemoveAttribute("xmlns:xsd");
                        doc.DocumentElement.RemoveAttribute("xmlns:xsi");
                        l.ListenerConfig = doc;
                        Listeners.Add(l);
                    }
                }
                // Mark the old config data as deprecated
                ListenerEntries = null;
            }
        }

        // Keeping this section to maintain backwards compatibility with pre-Citadel XmlDocuments
        public List<ListenerEntry> ListenerEntries { get; set; }

        [XmlIgnore]
        public override string ConfigFile
        {
            get
            {
                return "ListenerManager.config";
            }
        }

        /// <summary>
        /// Deploy this configuration across the entire Epic environment
        /// </summary>
        public override bool DeployEnabled
        {
            get
            {
                return true;
            }
        }

        #region Imported Properties

        /// <summary>
        /// The imported lists of the old configuration are merged with the existing entries.
        /// </summary>
        void IDeployedExtensibleConfig.ComputeImportedProperties(object oldConfig)
        {
            // A null or differently typed old config contributes no imported entries. Before
            // merging, scaled copies (cache listeners with an EnvId above 1) are removed from this
            // instance's Listeners, so copies from an earlier deployment are neither imported nor
            // kept; ScaleOutCacheListeners recreates them later.
            var oldConfigAsListenerConfig = oldConfig as ListenerManagerConfig;
            // Make copies of the entry lists
            var mergedKinds = new List<ListenerKind>();
            var mergedListeners = new List<Listener>();

            // First remove any scaled-out cache listeners.
            Listeners.RemoveAll(listener => IsScaledCacheListener(listener));

            // Add any imported entries to the merged list
            if (oldConfigAsListenerConfig != null
                && oldConfigAsListenerConfig.ImportedKinds != null)
            {
                // Entries from the old imported lists go in first, so on a name clash they win
                // over the local entries added below. Example: old imported kinds [A] and local
                // kinds [A, B] merge to [old A, B].
                mergedKinds.AddRange(oldConfigAsListenerConfig.ImportedKinds);
            }

            if (oldConfigAsListenerConfig != null
                && oldConfigAsListenerConfig.ImportedListeners != null)
            {
                mergedListeners.AddRange(oldConfigAsListenerConfig.ImportedListeners);
            }

            // Add any existing entries to the merged list if they aren't already there
            foreach (var kind in ListenerKinds)
            {
                // Names are compared with ==, which is ordinal and case-sensitive, so "cache" and
                // "Cache" are kept as two separate kinds.
                if (!mergedKinds.Any(item => item.Name == kind.Name))
                {
                    mergedKinds.Add(kind);
                }
            }

            // Add any existing entries to the merged list if they aren't already there
            foreach (var listener in Listeners)
            {
                if (!mergedListeners.Any(item => IsDuplicateListener(item, listener)))
                {
                    mergedListeners.Add(listener);
                }
            }

            // Remove kinds whose type is the same as the type of one of the managed listeners
            for (var i = mergedKinds.Count - 1; i >= 0; i--)
            {
                // Kinds are removed by Name and listeners by Kind, in each case when the value
                // appears in ConfigurationConstants.ManagedListenerKinds. The loops run backwards
                // so that RemoveAt does not shift items not yet visited.
                if (ConfigurationConstants.ManagedListenerKinds.Any(item => item == mergedKinds[i].Name))
                {
                    mergedKinds.RemoveAt(i);
                }
            }

            for (var i = mergedListeners.Count - 1; i >= 0; i--)
            {
                if (ConfigurationConstants.ManagedListenerKinds.Any(item => item == mergedListeners[i].Kind))
                {
                    mergedListeners.RemoveAt(i);
                }
            }

            // The merged lists replace the imported lists. ListenerKinds is unchanged, and
            // Listeners changes only by the scaled copies removed above.
            ImportedKinds = mergedKinds;
            ImportedListeners = mergedListeners;
        }

        /// <summary>
        /// Returns true for a cache-kind listener (case ignored) whose config holds an envId above
        /// 1. A listener without config reports EnvId 1, so it is never treated as scaled.
        /// </summary>
        private bool IsScaledCacheListener(Listener listener)
        {
            return string.Equals(listener.Kind, CacheKind, StringComparison.OrdinalIgnoreCase)
            && listener.EnvId > 1;
        }

        #endregion

        #region Deployment Properties

        /// <summary>
        /// Builds the final lists from a remote configuration plus this one. A null or differently
        /// typed remote config leaves everything unchanged, including the imported lists.
        /// </summary>
        void IDeployedExtensibleConfig.ComputeDeploymentProperties(object remoteConfig, EpicNetConfiguration netConfig)
        {
            var remoteConfigAsListenerConfig = remoteConfig as ListenerManagerConfig;
            if (remoteConfigAsListenerConfig == null)
            {
                return;
            }

            // Make copies of the entry lists
            var mergedKinds = new List<ListenerKind>(remoteConfigAsListenerConfig.ListenerKinds);
            var mergedListeners = new List<Listener>(remoteConfigAsListenerConfig.Listeners);

            // Remove imported kinds and kinds whose type is the same as the type of one of the managed listeners from merged list
            for (var i = mergedKinds.Count - 1; i >= 0; i--)
            {
                // A remote kind is dropped when its name is managed or when an imported kind has
                // the same Name. A remote listener is dropped when its Kind is managed or when an
                // imported listener has the same Name. Only the local ListenerKinds and Listeners
                // are added back below.
                if (ConfigurationConstants.ManagedListenerKinds.Any(item => item == mergedKinds[i].Name))
                {
                    mergedKinds.RemoveAt(i);
                }
                else if (ImportedKinds.Any(item => item.Name == mergedKinds[i].Name))
                {
                    mergedKinds.RemoveAt(i);
                }
            }

            for (var i = mergedListeners.Count - 1; i >= 0; i--)
            {
                if (ConfigurationConstants.ManagedListenerKinds.Any(item => item == mergedListeners[i].Kind))
                {
                    mergedListeners.RemoveAt(i);
                }
                else if (ImportedListeners.Any(item => IsDuplicateListener(item, mergedListeners[i])))
                {
                    mergedListeners.RemoveAt(i);
                }
            }

            // Add any existing entries, both imported and explicitly specified by a mid-tier admin into the merged list if they 
            // aren't already there
            foreach (var kind in ListenerKinds)
            {
                if (!mergedKinds.Any(item => item.Name == kind.Name))
                {
                    mergedKinds.Add(kind);
                }
            }

            // Local listeners are appended after the remote ones without a name check. The
            // dictionary below keeps the last listener for each Name, so a local listener replaces
            // a remote one with the same Name. Scaled copies are added last, so they replace any
            // earlier entry with the same prefixed alias.
            mergedListeners.AddRange(Listeners);

            ScaleOutCacheListeners(mergedListeners, netConfig);
            var listenerMap = new Dictionary<string, Listener>();

            foreach (var listener in mergedListeners)
            {
                listenerMap[listener.Name] = listener;
            }
            
            ListenerKinds = mergedKinds;
            Listeners = listenerMap.Values.ToList();

            // Once merged, both imported lists are set to null, so the deployed configuration
            // carries no imported entries.
            ImportedKinds = null;
            ImportedListeners = null;
        }

        /// <summary>
        /// Works in place on the given list. Existing scaled copies are removed first so that
        /// repeated runs do not multiply them. Each remaining cache listener is then set to the
        /// primary environment and, when it has config XML, cloned once for every other environment
        /// of the first deployment entry. Example: alias "Main", with environment "B" of Id 2,
        /// yields a copy with alias "[env:B]Main" and envId 2.
        /// </summary>
        private void ScaleOutCacheListeners(List<Listener> listeners, EpicNetConfiguration netConfig)
        {
            listeners.RemoveAll(listener => IsScaledCacheListener(listener));

            var newListeners = new List<Listener>();

            foreach (var listener in listeners)
            {
                if (string.Equals(listener.Kind, CacheKind, StringComparison.OrdinalIgnoreCase))
                {
                    // The original listener is pinned to environment 1. This does nothing when
                    // ListenerConfig is null, and then no scaled copies are made.
                    listener.EnvId = EpicNetConfiguration.Environment.PrimaryEnvironmentId;
                    // With a null netConfig or an empty deployment list, the environment list is
                    // empty and no copies are made.
                    var scaledEnvironments = netConfig?.DeploymentInfoList.FirstOrDefault()?.Environments ?? new List<EpicNetConfiguration.Environment>();
                    foreach (var scaledEnv in scaledEnvironments)
                    {
                        if (scaledEnv.Id != EpicNetConfiguration.Environment.PrimaryEnvironmentId && listener.ListenerConfig != null)
                        {
                            // Clone gives the copy its own deep copy of the config document, so
                            // setting the copy's envId leaves the original's envId alone.
                            var newListener = new Listener()
                            {
                                Alias = "[env:" + scaledEnv.Name + "]" + listener.Alias,
                                Instances = listener.Instances,
                                Kind = listener.Kind,
                                ListenerConfig = (XmlDocument)listener.ListenerConfig.Clone()
                            };
                            newListener.EnvId = scaledEnv.Id;
                            newListeners.Add(newListener);
                        }
                    }
                }
            }

            // Copies are collected separately and added after the loop, because adding to the list
            // while enumerating it would throw.
            listeners.AddRange(newListeners);
        }

        /// <summary>
        /// Two listeners are duplicates when their Names match by ordinal, case-sensitive
        /// comparison, so alias "A" and a kind-only listener of kind "A" count as the same.
        /// </summary>
        private static bool IsDuplicateListener(Listener listener1, Listener listener2)
        {
            return string.Equals(listener1.Name, listener2.Name);
        }

        #endregion
    }

}
