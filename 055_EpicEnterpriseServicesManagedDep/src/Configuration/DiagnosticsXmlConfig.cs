// ReSharper disable All

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Root of the diagnostics configuration. Top-level switches are attributes, nested settings
    /// objects are child elements, and a list of named trace overrides follows. Every nested object
    /// starts non-null, so a new instance carries the defaults set below.
    /// </summary>
    [Serializable]
    [XmlRootAttribute("epic.enterpriseservices.diagnostics", IsNullable=false)]
    public class DiagnosticsXmlConfig : InterconnectXmlConfigBase
    {
        [XmlElement("traceFiles")]
        public DiagnosticsXmlConfig.TraceFilesConfig TraceFiles = new DiagnosticsXmlConfig.TraceFilesConfig();
        
        [XmlElement("messages")]
        public DiagnosticsXmlConfig.MessagesConfig Messages = new DiagnosticsXmlConfig.MessagesConfig();
        
        [XmlElement("systemMonitoring")]
        public DiagnosticsXmlConfig.SystemMonitoringConfig SystemMonitoring = new DiagnosticsXmlConfig.SystemMonitoringConfig();
        
        /// <summary>
        /// Defaults to true when the attribute is absent, and so does MessageTracking.
        /// NetworkTracing and PauseSystemIfDiskError have no initializer, so they default to false.
        /// </summary>
        [XmlAttribute("encryptFiles")]
        public bool EncryptFiles = true;
        
        [XmlAttribute("messageTracking")]
        public bool MessageTracking = true;
        
        [XmlAttribute("networkTracing")]
        public bool NetworkTracing;
        
        /// <summary>
        /// There is no initializer, so a missing traceLevel attribute reads as Terse, the zero
        /// value of TraceLevelConfig.
        /// </summary>
        [XmlAttribute("traceLevel")]
        public DiagnosticsXmlConfig.TraceLevelConfig TraceLevel;
        
        [XmlAttribute("pauseSystemIfDiskError")]
        public bool PauseSystemIfDiskError;
        
        /// <summary>
        /// Holds the top-level execution-time threshold. Each CustomTraceConfig carries its own
        /// copy of the same element for its named setting.
        /// </summary>
        [XmlElement("messageLoggingByServiceExecutionTime")]
        public DiagnosticsXmlConfig.MessageLoggingByTimeConfig MessageLoggingByTime = new DiagnosticsXmlConfig.MessageLoggingByTimeConfig();
        
        /// <summary>
        /// Each &lt;customTraceSetting&gt; inside &lt;customTraceSettings&gt; becomes one
        /// CustomTraceConfig. The field starts as an empty array rather than null.
        /// </summary>
        [XmlArray("customTraceSettings")]
        [XmlArrayItem("customTraceSetting", typeof(DiagnosticsXmlConfig.CustomTraceConfig))]
        public DiagnosticsXmlConfig.CustomTraceConfig[] TraceConfigs = new DiagnosticsXmlConfig.CustomTraceConfig[0];
        
        /// <summary>
        /// Sets where trace files go and how their size and age are limited. This class applies no
        /// range checks to any of the numbers.
        /// </summary>
        [Serializable]
        public class TraceFilesConfig {
            
            /// <summary>
            /// The %ProgramData% variable is stored unexpanded; nothing in this class expands it.
            /// </summary>
            private string _directory = @"%ProgramData%\Epic\Interconnect\TraceFiles";
            
            [XmlAttribute("directory")]
            public string Directory {
                get {
                    return _directory;
                }
                // The assigned path is trimmed, so " C:\Traces " is stored as "C:\Traces".
                // Assigning null throws NullReferenceException from Trim.
                set {
                    _directory = value.Trim();
                }
            }
            
            /// <summary>
            /// When the attributes are absent, maxFileSize is 40, minPartitionSize is 1024 and
            /// totalDaysToSave is 14.
            /// </summary>
            [XmlAttribute("maxFileSize")]
            public int MaxFileSize = 40;
            
            [XmlAttribute("minPartitionSize")]
            public int MinPartitionSize = 1024;
            
            [XmlAttribute("totalDaysToSave")]
            public int TotalDaysToSave = 14;
            
            [XmlElement("cleanOldTraceFiles")]
            public DiagnosticsXmlConfig.CleanOldTraceFilesConfig CleanOldTraceFiles = new DiagnosticsXmlConfig.CleanOldTraceFilesConfig();
            
            [XmlElement("maxDirectorySize")]
            public DiagnosticsXmlConfig.MaxDirectorySizeConfig MaxDirectorySize = new DiagnosticsXmlConfig.MaxDirectorySizeConfig();
            
            /// <summary>
            /// Read from element text rather than an attribute. It stays an empty string when the
            /// element is missing.
            /// </summary>
            [XmlElement("iisLogFolder")]
            public string IISLogFolder = String.Empty;
            
            /// <summary>
            /// Directory and IISLogFolder are compared with OrdinalIgnoreCase, so paths that differ
            /// only in case count as equal. The three limits compare as plain ints, and the two
            /// nested objects go through ConfigurationHelper.IsEqual.
            /// </summary>
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.TraceFilesConfig serInstance = (DiagnosticsXmlConfig.TraceFilesConfig)other;
                
                if (!Epic.Release.Data.EqualityHelper.AreStringsEqual<IEqualityComparer<string>>(StringComparer.OrdinalIgnoreCase, Directory, serInstance.Directory, true)) return false;
                if (MaxFileSize != serInstance.MaxFileSize) return false;
                if (MinPartitionSize != serInstance.MinPartitionSize) return false;
                if (TotalDaysToSave != serInstance.TotalDaysToSave) return false;
                if (!ConfigurationHelper.IsEqual(CleanOldTraceFiles, serInstance.CleanOldTraceFiles)) return false;
                if (!ConfigurationHelper.IsEqual(MaxDirectorySize, serInstance.MaxDirectorySize)) return false;
                if (!Epic.Release.Data.EqualityHelper.AreStringsEqual<IEqualityComparer<string>>(StringComparer.OrdinalIgnoreCase, IISLogFolder, serInstance.IISLogFolder, true)) return false;

                return true;
            }
            
            /// <summary>
            /// Combines the same seven members that Equals checks. Both paths are hashed through
            /// OrdinalIgnoreCase, so a case-only difference does not change the hash, which keeps
            /// the hash consistent with Equals.
            /// </summary>
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Directory),
                    MaxFileSize.GetHashCode(),
                    MinPartitionSize.GetHashCode(),
                    TotalDaysToSave.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(CleanOldTraceFiles),
                    EqualityHelper.SafeGetHashCode(MaxDirectorySize),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, IISLogFolder));
            }
        }
        
        /// <summary>
        /// Switch for age-based cleanup. It is off by default, with a threshold of 90.
        /// </summary>
        [Serializable]
        public class CleanOldTraceFilesConfig {
            
            [XmlAttribute("enabled")]
            public bool Enabled;
            
            /// <summary>
            /// Serialized as the olderThanDays attribute, so renaming the field leaves the XML
            /// unchanged.
            /// </summary>
            [XmlAttribute("olderThanDays")]
            public int TotalDays = 90;
            
            [XmlAttribute("applyToIis")]
            public bool ApplyToIis;
            
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.CleanOldTraceFilesConfig serInstance = (DiagnosticsXmlConfig.CleanOldTraceFilesConfig)other;
                
                if (Enabled != serInstance.Enabled) return false;
                if (TotalDays != serInstance.TotalDays) return false;
                if (ApplyToIis != serInstance.ApplyToIis) return false;

                return true;
            }
            
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    Enabled.GetHashCode(),
                    TotalDays.GetHashCode(),
                    ApplyToIis.GetHashCode());
            }
        }
        
        /// <summary>
        /// XmlText puts TotalMegabytes in the element body, with the two switches as attributes,
        /// for example &lt;maxDirectorySize enabled="true"
        /// applyToIis="false"&gt;2048&lt;/maxDirectorySize&gt;. The body must parse as an int.
        /// </summary>
        [Serializable]
        public class MaxDirectorySizeConfig {
            
            [XmlAttribute("enabled")]
            public bool Enabled;
            
            [XmlAttribute("applyToIis")]
            public bool ApplyToIis;
            
            /// <summary>
            /// Stays at 1024 unless the XML supplies a value.
            /// </summary>
            [XmlText]
            public int TotalMegabytes = 1024;
            
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.MaxDirectorySizeConfig serInstance = (DiagnosticsXmlConfig.MaxDirectorySizeConfig)other;
                
                if (Enabled != serInstance.Enabled) return false;
                if (ApplyToIis != serInstance.ApplyToIis) return false;
                if (TotalMegabytes != serInstance.TotalMegabytes) return false;

                return true;
            }
            
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    Enabled.GetHashCode(),
                    ApplyToIis.GetHashCode(),
                    TotalMegabytes.GetHashCode());
            }
        }
        
        /// <summary>
        /// Wraps a single attribute. A missing messagesToStore attribute reads as FailedMessages,
        /// the enum's zero value.
        /// </summary>
        [Serializable]
        public class MessagesConfig {
            
            [XmlAttribute("messagesToStore")]
            public DiagnosticsXmlConfig.MessagesToStore MessagesToStore;
            
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.MessagesConfig serInstance = (DiagnosticsXmlConfig.MessagesConfig)other;
                
                if (MessagesToStore != serInstance.MessagesToStore) return false;

                return true;
            }
            
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    MessagesToStore.GetHashCode());
            }
        }
        
        /// <summary>
        /// By default monitoring is enabled, unresolved errors are included and sleepDuration is
        /// 300. The unit of sleepDuration is not fixed here.
        /// </summary>
        [Serializable]
        public class SystemMonitoringConfig {
            
            [XmlAttribute("sleepDuration")]
            public int SleepDuration = 300;
            
            [XmlAttribute("isEnabled")]
            public bool IsEnabled = true;
            
            [XmlAttribute("includeUnresolvedErrors")]
            public bool IncludeUnresolvedErrors = true;
            
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.SystemMonitoringConfig serInstance = (DiagnosticsXmlConfig.SystemMonitoringConfig)other;
                
                if (SleepDuration != serInstance.SleepDuration) return false;
                if (IsEnabled != serInstance.IsEnabled) return false;
                if (IncludeUnresolvedErrors != serInstance.IncludeUnresolvedErrors) return false;

                return true;
            }
            
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    SleepDuration.GetHashCode(),
                    IsEnabled.GetHashCode(),
                    IncludeUnresolvedErrors.GetHashCode());
            }
        }
        
        /// <summary>
        /// Threshold for logging messages by service execution time. The property setter keeps the
        /// stored value inside a fixed range.
        /// </summary>
        [Serializable]
        public class MessageLoggingByTimeConfig {

            [XmlIgnore]
            private int _executionTimeInMilliseconds = DefaultExecutionTime;

            [XmlIgnore]
            private const int DefaultExecutionTime = 20000;
            
            /// <summary>
            /// Upper bound that the setter applies.
            /// </summary>
            [XmlIgnore]
            private const int MaximumExecutionTime = 300000;

            [XmlAttribute("enabled")]
            public bool Enabled;
            
            [XmlAttribute("timeExceedsInMilliseconds")]
            public int ExecutionTimeInMilliseconds {
                get {
                    return _executionTimeInMilliseconds;
                }
                // Out-of-range values are clamped rather than rejected: 0 or -5 become 20000,
                // 450000 or exactly 300000 become 300000, and 1500 stays 1500. The non-positive
                // test runs first, so such values never reach the cap test.
                set {
                    if (value <= 0)
                        _executionTimeInMilliseconds = DefaultExecutionTime;
                    
                    else if (value >= MaximumExecutionTime)
                        _executionTimeInMilliseconds = MaximumExecutionTime;

                    else
                        _executionTimeInMilliseconds = value;
                }
            }

            /// <summary>
            /// Compares the clamped values. An instance read with timeExceedsInMilliseconds="0"
            /// therefore equals one read with "20000".
            /// </summary>
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.MessageLoggingByTimeConfig serInstance = (DiagnosticsXmlConfig.MessageLoggingByTimeConfig)other;
                
                if (Enabled != serInstance.Enabled) return false;
                if (ExecutionTimeInMilliseconds != serInstance.ExecutionTimeInMilliseconds) return false;

                return true;
            }
            
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    Enabled.GetHashCode(),
                    ExecutionTimeInMilliseconds.GetHashCode());
            }
        }
        
        /// <summary>
        /// XmlEnum supplies the lowercase names used in the file. Any other text in a traceLevel
        /// attribute makes XmlSerializer fail the read.
        /// </summary>
        [Serializable]
        public enum TraceLevelConfig {
            [XmlEnum("terse")]
            Terse,
            [XmlEnum("verbose")]
            Verbose,
        }
        
        /// <summary>
        /// Declaration order matters: FailedMessages comes first, so it is the value of every field
        /// of this type left unset.
        /// </summary>
        [Serializable]
        public enum MessagesToStore {
            [XmlEnum("failedMessages")]
            FailedMessages,
            [XmlEnum("noMessages")]
            NoMessages,
            [XmlEnum("allMessages")]
            AllMessages,
        }
        
        /// <summary>
        /// A named override with its own trace level, message storage, time threshold and service
        /// list. Name defaults to an empty string rather than null.
        /// </summary>
        [Serializable]
        public class CustomTraceConfig {
            
            [XmlAttribute("name")]
            public string Name = String.Empty;
            
            [XmlAttribute("traceLevel")]
            public DiagnosticsXmlConfig.TraceLevelConfig TraceLevel;
            
            [XmlAttribute("messagesToStore")]
            public DiagnosticsXmlConfig.MessagesToStore MessagesToStore;
            
            [XmlElement("messageLoggingByServiceExecutionTime")]
            public DiagnosticsXmlConfig.MessageLoggingByTimeConfig MessageLoggingByTime = new DiagnosticsXmlConfig.MessageLoggingByTimeConfig();
            
            [XmlElement("services")]
            public ServiceListConfig AppliesTo = new ServiceListConfig();
            
            /// <summary>
            /// XmlIgnore keeps this flag out of the file, and Equals and GetHashCode skip it, so
            /// two settings that differ only here are equal. Every new instance starts with true,
            /// including instances created by deserialization.
            /// </summary>
            [XmlIgnore]
            public bool CanEditServices = true;
            
            /// <summary>
            /// Name is compared with OrdinalIgnoreCase. The two nested objects are compared through
            /// ConfigurationHelper.IsEqual, and the enums are compared directly.
            /// </summary>
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                DiagnosticsXmlConfig.CustomTraceConfig serInstance = (DiagnosticsXmlConfig.CustomTraceConfig)other;
                
                if (!Epic.Release.Data.EqualityHelper.AreStringsEqual<IEqualityComparer<string>>(StringComparer.OrdinalIgnoreCase, Name, serInstance.Name, true)) return false;
                if (TraceLevel != serInstance.TraceLevel) return false;
                if (MessagesToStore != serInstance.MessagesToStore) return false;
                if (!ConfigurationHelper.IsEqual(MessageLoggingByTime, serInstance.MessageLoggingByTime)) return false;
                if (!ConfigurationHelper.IsEqual(AppliesTo, serInstance.AppliesTo)) return false;

                return true;
            }
            
            /// <summary>
            /// Hashes the same five members that Equals compares, with Name hashed
            /// case-insensitively so the hash agrees with Equals.
            /// </summary>
            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                    TraceLevel.GetHashCode(),
                    MessagesToStore.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(MessageLoggingByTime),
                    EqualityHelper.SafeGetHashCode(AppliesTo));
            }
        }
        
        /// <summary>
        /// Checks all ten serialized members of the root in declaration order and stops at the
        /// first mismatch. TraceConfigs is compared through ConfigurationHelper.HasSameElements.
        /// </summary>
        public override bool Equals(object other) {
            // ReSharper disable once MergeCastWithTypeCheck
            if (other == null) return false;
            if (GetType() != other.GetType()) return false;
            DiagnosticsXmlConfig serInstance = (DiagnosticsXmlConfig)other;
            
            if (!ConfigurationHelper.IsEqual(TraceFiles, serInstance.TraceFiles)) return false;
            if (!ConfigurationHelper.IsEqual(Messages, serInstance.Messages)) return false;
            if (!ConfigurationHelper.IsEqual(SystemMonitoring, serInstance.SystemMonitoring)) return false;
            if (EncryptFiles != serInstance.EncryptFiles) return false;
            if (MessageTracking != serInstance.MessageTracking) return false;
            if (NetworkTracing != serInstance.NetworkTracing) return false;
            if (TraceLevel != serInstance.TraceLevel) return false;
            if (PauseSystemIfDiskError != serInstance.PauseSystemIfDiskError) return false;
            if (!ConfigurationHelper.IsEqual(MessageLoggingByTime, serInstance.MessageLoggingByTime)) return false;
            if (!ConfigurationHelper.HasSameElements<DiagnosticsXmlConfig.CustomTraceConfig>(this.TraceConfigs, serInstance.TraceConfigs)) return false;

            return true;
        }
        
        /// <summary>
        /// Fixed file name for every instance. XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "Diagnostics.config"; }
        }
        
        /// <summary>
        /// Hashes the same ten members as Equals. TraceConfigs is hashed by content through a
        /// comparer created on each call, not by array reference.
        /// </summary>
        public override int GetHashCode() {
            Epic.Release.Data.CollectionContentEqualityComparer<DiagnosticsXmlConfig.CustomTraceConfig[], DiagnosticsXmlConfig.CustomTraceConfig> TraceConfigsComparer = new Epic.Release.Data.CollectionContentEqualityComparer<DiagnosticsXmlConfig.CustomTraceConfig[], DiagnosticsXmlConfig.CustomTraceConfig>();
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(TraceFiles),
                EqualityHelper.SafeGetHashCode(Messages),
                EqualityHelper.SafeGetHashCode(SystemMonitoring),
                EncryptFiles.GetHashCode(),
                MessageTracking.GetHashCode(),
                NetworkTracing.GetHashCode(),
                TraceLevel.GetHashCode(),
                PauseSystemIfDiskError.GetHashCode(),
                EqualityHelper.SafeGetHashCode(MessageLoggingByTime),
                EqualityHelper.SafeGetHashCode(TraceConfigsComparer, TraceConfigs));
        }
    }
}
