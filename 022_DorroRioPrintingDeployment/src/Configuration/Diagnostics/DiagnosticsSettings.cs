/*
 * Maps the diagnostics section for XmlSerializer. Scalar flags and the trace level are attributes
 * on the element itself, and each sub-block is a child element with its own class. Every
 * constructor sets defaults, and XmlSerializer then overwrites only what the file contains, so a
 * partial section merges with the defaults. XML names differ in case from the C# names, and only
 * the XML names matter to stored files.
 */
namespace DorroRio.Printing.Deployment.Configuration.Diagnostics
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class DiagnosticsSettings
    {
        public DiagnosticsSettings()
        {
            this.MessageTracking = true;
            this.TraceLevel = "terse";
            this.EncryptFiles = true;
            this.TraceFiles = new TraceFileSettings();
            this.Messages = new MessagesSettings();
            this.SystemMonitoring = new SystemMonitoringSettings();
            this.MessageLoggingByServiceExecutionTime = new MessageLoggingByServiceExecutionTimeSettings();
            this.WebValidation = new WebValidationSettings();
            // Kept non-null so the customTraceSettings element is written, because XmlSerializer
            // leaves out null elements. Its type is object, so its content has no fixed shape
            // here.
            this.CustomTraceSettings =  new object(); 
        }

        [XmlAttribute("messageTracking")]
        public bool MessageTracking { get; set; }

        [XmlAttribute("networkTracing")]
        public bool NetworkTracing { get; set; }

        /// <summary>
        /// Free text with the default terse; nothing here restricts it to a set of levels.
        /// </summary>
        [XmlAttribute("traceLevel")]
        public string TraceLevel { get; set; }

        [XmlAttribute("pauseSystemIfDiskError")]
        public bool PauseSystemIfDiskError { get; set; }

        [XmlAttribute("encryptFiles")]
        public bool EncryptFiles { get; set; }

        [XmlElement("traceFiles")]
        public TraceFileSettings TraceFiles { get; set; }

        [XmlElement("messages")]
        public MessagesSettings Messages { get; set; }

        [XmlElement("systemMonitoring")]        
        public SystemMonitoringSettings SystemMonitoring { get; set; }

        [XmlElement("messageLoggingByServiceExecutionTime")]
        public MessageLoggingByServiceExecutionTimeSettings MessageLoggingByServiceExecutionTime { get; set; }

        [XmlElement("webValidation")]
        public WebValidationSettings WebValidation { get; set; }
        
        [XmlElement("customTraceSettings")]
        public object CustomTraceSettings { get; set; }
    }

    [Serializable]
    public class MessagesSettings
    {
        public MessagesSettings()
        {
            // Defaults to failedMessages; stored as text and not validated here.
            this.MessagesToStore = "failedMessages";
        }
        
        [XmlAttribute("messagesToStore")]
        public string MessagesToStore { get; set; }

    }

    [Serializable]
    public class SystemMonitoringSettings
    {
        public SystemMonitoringSettings()
        {
            // SleepDuration defaults to 300, with monitoring and unresolved errors both on.
            this.SleepDuration = 300;
            this.IsEnabled = true;
            this.IncludeUnresolvedErrors = true;
        }

        [XmlAttribute("sleepDuration")]
        public int SleepDuration { get; set; }

        [XmlAttribute("isEnabled")]
        public bool IsEnabled { get; set; }

        [XmlAttribute("includeUnresolvedErrors")]
        public bool IncludeUnresolvedErrors { get; set; }
    }

    [Serializable]
    public class MessageLoggingByServiceExecutionTimeSettings
    {
        public MessageLoggingByServiceExecutionTimeSettings()
        {
            // Enabled stays false unless the file sets it, while the threshold defaults to 20000
            // ms.
            this.TimeExceedsInMilliseconds = 20000;
        }
        
        [XmlAttribute("enabled")]
        public bool Enabled { get; set; }

        [XmlAttribute("timeExceedsInMilliseconds")]
        public int TimeExceedsInMilliseconds { get; set; }
    }

    [Serializable]
    public class TraceFileSettings
    {
        public TraceFileSettings()
        {
            // Kept as literal text with the environment variable unexpanded; this class does no
            // expansion.
            this.Directory = "%ProgramData%\\Epic\\Interconnect\\TraceFiles";
            this.MaxFileSize = 40;
            this.MinPartitionSize = 1024;
            this.TotalDaysToSave = 14;
            // Both child blocks are created here so their defaults hold when the file omits them.
            this.CleanOldTraceFiles = new CleanOldTraceFilesSettings();
            this.MaxDirectorySize = new MaxDirectorySizeSettings();
        }
        
        [XmlAttribute("directory")]
        public string Directory { get; set; }

        [XmlAttribute("maxFileSize")]
        public int MaxFileSize { get; set; }
        
        [XmlAttribute("minPartitionSize")]
        public int MinPartitionSize { get; set; }
        
        [XmlAttribute("totalDaysToSave")]
        public int TotalDaysToSave { get; set; }

        [XmlElement("cleanOldTraceFiles")]
        public CleanOldTraceFilesSettings CleanOldTraceFiles { get; set; }

        [XmlElement("maxDirectorySize")]
        public MaxDirectorySizeSettings MaxDirectorySize { get; set; }
    }

    [Serializable]
    public class MaxDirectorySizeSettings
    {
        public MaxDirectorySizeSettings()
        {
            this.Value = 1024;
        }

        [XmlAttribute("enabled")]
        public bool Enabled { get; set; }

        [XmlAttribute("applyToIis")]
        public bool ApplyToIis { get; set; }

        /// <summary>
        /// The number is the element's text, beside the enabled and applyToIis attributes. It
        /// defaults to 1024, while both flags default to false.
        /// </summary>
        [XmlText]
        public int Value { get; set; }
    }

    [Serializable]
    public class WebValidationSettings
    {
        public WebValidationSettings()
        {
            this.IsEnabled = true;

            this.CanShutDownWebProcess = true;
            // RecoveryTime defaults to 60; validation and process shutdown both default to on.
            this.RecoveryTime = 60;
        }
        
        [XmlAttribute("recoveryTime")]
        public int RecoveryTime { get; set; }

        [XmlAttribute("isEnabled")]
        public bool IsEnabled { get; set; }

        /// <summary>
        /// The attribute is spelled canShutdownWebProcess with a lower-case d, unlike the property,
        /// and that spelling is what files must use.
        /// </summary>
        [XmlAttribute("canShutdownWebProcess")]
        public bool CanShutDownWebProcess { get; set; }
    }
}
