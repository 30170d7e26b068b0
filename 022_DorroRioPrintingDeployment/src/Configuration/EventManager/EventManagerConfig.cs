/*
 * Describes the event manager's XML configuration file for XmlSerializer. EventManagerConfig is
 * the "configuration" root and holds two sections: EventManagerSettings, with its log, cache log,
 * debug, message queuing and job status elements, and PluginSettings, whose data filer, print
 * performance and script launcher sections are built from attribute and event lists. Each
 * constructor creates its children with defaults, so a new object saves as a full document and a
 * loaded file keeps the defaults for any element or attribute it omits. On/Off switches are stored
 * as integers cast from the small enums.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DorroRio.Printing.Deployment.Configuration.EventManager {
    /// <summary>
    /// Off is 0 and On is 1. The Enable properties hold these as int, so the file stores 0 or 1,
    /// and a loaded value is not checked against the enum.
    /// </summary>
    public enum DebugModeEnable { Off = 0, On = 1 }

    public enum MsmqEnable { Off = 0, On = 1 }

    public enum JobStatusMsgEnable { Off = 0, On = 1 }

    #region Version, Log, CacheLog, DebugMode, MSMQ, Job Status

    public class VersionElement {
        #region Properties
        /// <summary>
        /// Read from and written to the EpicPrintServiceVersion attribute, whatever the property
        /// name.
        /// </summary>
        [XmlAttribute("EpicPrintServiceVersion")]
        public string ShortVersion { get; set; }
        #endregion
    }

    public class LogElement {
        #region Constructor
        public LogElement() {
            ErrorLog = "EventManager.log";
            // Path.Combine joins the parts with backslashes, giving C:\Epic\Logs\8.2\Epic Print
            // Service as the default directory.
            Directory = System.IO.Path.Combine(new string[] { "C:\\", "Epic", "Logs", "8.2", "Epic Print Service" });
        }
        #endregion
        #region Properties
        // serialized options
        [XmlAttribute("EventManagerErrorLog")]
        public string ErrorLog { get; set; }
        [XmlAttribute("Directory")]
        public string Directory { get; set; }
        #endregion
    }

    public class CacheLogElement {
        #region Constructor
        public CacheLogElement() {
            CacheErrorLog = "CacheFiler.log";
        }
        #endregion
        #region Properties
        [XmlAttribute("CacheFilerErrorLog")]
        public string CacheErrorLog { get; set; }
        #endregion
    }

    public class DebugModeElement {
        #region Constructor
        public DebugModeElement() {
            // Debug mode starts off (0), and Key names the setting EventManager.DebugMode; both
            // are written as attributes of the debugmode element.
            Enable = (int)DebugModeEnable.Off;
            Key = "EventManager.DebugMode";
        }
        #endregion
        #region Properties
        [XmlAttribute("DebugMode")]
        public int Enable { get; set; }
        [XmlAttribute("key")]
        public string Key { get; set; }
        #endregion
    }

    public class MsmqElement {
        #region Constructor
        /// <summary>
        /// The lowercase key property still maps to the key attribute; message queuing starts off.
        /// </summary>
        public MsmqElement() {
            key = "EventManager.UseMessageQueuing";
            Enable = (int)MsmqEnable.Off;
        }
        #endregion
        #region Properties
        [XmlAttribute("key")]
        public string key { get; set; }
        [XmlAttribute("UseMessageQueuing")]
        public int Enable { get; set; }
        #endregion
    }

    public class JobStatusElement {
        #region Constructor
        /// <summary>
        /// The defaults of 15 and 2 are written as the Frequency and Timeout attributes; external
        /// messaging starts off.
        /// </summary>
        public JobStatusElement() {
            Frequency = 15;
            Timeout = 2;
            Enable = (int)JobStatusMsgEnable.Off;
        }
        #endregion
        #region Properties
        [XmlAttribute("Frequency")]
        public int Frequency { get; set; }
        [XmlAttribute("Timeout")]
        public int Timeout { get; set; }
        [XmlAttribute("ExternalMessagingEnabled")]
        public int Enable { get; set; }
        #endregion
    }

    public class PendingJobStatusElement {
        #region Constructor
        /// <summary>
        /// Interval is stored as the ExpirationInterval attribute; the defaults are 600 and 28800.
        /// </summary>
        public PendingJobStatusElement() {
            Frequency = 600;
            Interval = 28800;
        }
        #endregion
        #region Properties
        [XmlAttribute("Frequency")]
        public int Frequency { get; set; }
        [XmlAttribute("ExpirationInterval")]
        public int Interval { get; set; }
        #endregion
    }

    #endregion

    #region EventManagerSettings

    public class EventManagerSettings {
        #region Constructor
        public EventManagerSettings() {
            Version = new VersionElement();
            Log = new LogElement();
            Cache = new CacheLogElement();
            Debug = new DebugModeElement();
            Msmq = new MsmqElement();
            JobStatus = new JobStatusElement();
            PendingJobStatus = new PendingJobStatusElement();
        }
        #endregion
        #region Properties

        [XmlElement("version")]
        public VersionElement Version { get; set; }

        [XmlElement("log")]
        public LogElement Log { get; set; }

        [XmlElement("cachelog")]
        public CacheLogElement Cache { get; set; }

        [XmlElement("debugmode")]
        public DebugModeElement Debug { get; set; }

        [XmlElement("usemessagequeuing")]
        public MsmqElement Msmq { get; set; }

        [XmlElement("jobstatusmessaging")]
        public JobStatusElement JobStatus { get; set; }

        [XmlElement("pendingjobstatusretry")]
        public PendingJobStatusElement PendingJobStatus { get; set; }

        #endregion
    }

    #endregion

    #region Plugin Settings

    public class PluginSettings {

        #region Constructor

        /// <summary>
        /// Creates DataFiler and PrintPerformance but not ScriptLauncher, which stays null on a new
        /// object and is left out when saved.
        /// </summary>
        public PluginSettings() {
            DataFiler = new DataFilerSettings();
            PrintPerformance = new PrintPerformanceSettings();
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// These sections carry no XmlElement attributes, so their property names (DataFiler,
        /// PrintPerformance and ScriptLauncher) are used as element names.
        /// </summary>
        public DataFilerSettings DataFiler { get; set; }

        public PrintPerformanceSettings PrintPerformance { get; set; }
        #endregion

        public ScriptLauncherSettings ScriptLauncher { get; set; }
    }
    public class DataFilerSettings {

        #region Constructor
        public DataFilerSettings() {
            Attributes = new List<DataFilerSettingsAttribute>();
            Events = new List<Event>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// XmlArray wraps the list in one attributes element with an attribute child per item; an
        /// empty list still writes the wrapper element.
        /// </summary>
        [XmlArray("attributes")]
        [XmlArrayItem(Type = typeof(DataFilerSettingsAttribute), ElementName = "attribute")]
        public List<DataFilerSettingsAttribute> Attributes { get; set; }

        [XmlArray("events")]
        [XmlArrayItem(Type = typeof(Event), ElementName = "event")]
        public List<Event> Events { get; set; }
        #endregion
    }

    public class DataFilerSettingsAttribute {
        #region Constructor
        public DataFilerSettingsAttribute() {
            // Datatype starts as JobStatus, so a new attribute carries that datatype unless it is
            // changed.
            Datatype = "JobStatus";
            Destinations = new List<Destination>();
        }
        #endregion
        #region Properties

        [XmlAttribute("datatype")]
        public string Datatype { get; set; }

        /// <summary>
        /// XmlElement on a list writes each destination as a direct destination child with no
        /// wrapping element, unlike the XmlArray lists elsewhere in this file.
        /// </summary>
        [XmlElement("destination")]
        public List<Destination> Destinations { get; set; }
        #endregion
    }

    public class Destination {

        #region Xml Properties
        [XmlAttribute("datastore")]
        public string DataStore { get; set; }

        /// <summary>
        /// Interval reads back as 0 when the attribute is absent.
        /// </summary>
        [XmlAttribute("interval")]
        public int Interval { get; set; }

        [XmlAttribute("location")]
        public string Location { get; set; }

        [XmlAttribute("xsdLocation")]
        public string Xsdlocation { get; set; }
        #endregion
    }

    public class PrintPerformanceSettings {

        #region Constructor
        public PrintPerformanceSettings() {
            Events = new List<Event>();
        }
        #endregion

        [XmlArray("events")]
        [XmlArrayItem(Type = typeof(Event), ElementName = "event")]
        public List<Event> Events { get; set; }
    }

    public class ScriptLauncherSettings {
        #region Constructor
        public ScriptLauncherSettings() {
            Attributes = new List<ScriptLauncherSettingsAttribute>();
            Events = new List<Event>();
        }
        #endregion
        #region Properties
        [XmlArray("attributes")]
        [XmlArrayItem(Type = typeof(ScriptLauncherSettingsAttribute), ElementName = "attribute")]
        public List<ScriptLauncherSettingsAttribute> Attributes {
            get;
            set;
        }
        [XmlArray("events")]
        [XmlArrayItem(Type = typeof(Event), ElementName = "event")]
        public List<Event> Events {
            get;
            set;
        }
        #endregion
    }

    public class ScriptLauncherSettingsAttribute {
        #region Constructor

        public ScriptLauncherSettingsAttribute() { }

        /// <summary>
        /// Sets the script's name, location and command-line arguments; Condition stays null until
        /// it is assigned.
        /// </summary>
        public ScriptLauncherSettingsAttribute(string name, string location, string cmmd) {
            ScriptName = name;
            Location = location;
            CommandLineArgs = cmmd;
        }
        #endregion

        #region Properties
        [XmlAttribute("scriptName")]
        public string ScriptName {
            get;
            set;
        }
        [XmlAttribute("location")]
        public string Location {
            get;
            set;
        }
        [XmlAttribute("commandLineArgs")]
        public string CommandLineArgs {
            get;
            set;
        }

        /// <summary>
        /// A null Condition is left out of the saved XML, so a script without a condition has no
        /// condition element.
        /// </summary>
        [XmlElement("condition")]
        public ConditionSettings Condition {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// Holds a condition's property, operator and value as raw strings; nothing here parses or
    /// checks them.
    /// </summary>
    public class ConditionSettings {
        [XmlAttribute("property")]
        public string Property {
            get;
            set;
        }
        [XmlAttribute("operator")]
        public string Operator {
            get;
            set;
        }
        [XmlAttribute("value")]
        public string Value {
            get;
            set;
        }
    }

    /// <summary>
    /// Simple class for storing event name, action and parameter
    /// </summary>
    public class Event {
        #region Constructor
        public Event() { }

        /// <summary>
        /// Leaves Param null, and XmlSerializer writes no param attribute for a null string.
        /// </summary>
        public Event(string name, string action) {
            Name = name;
            Action = action;
        }

        public Event(string name, string action, string param) {
            Name = name;
            Action = action;
            Param = param;
        }
        #endregion

        #region Xml Properties
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("action")]
        public string Action { get; set; }
        [XmlAttribute("param")]
        public string Param { get; set; }
        #endregion
    }
    #endregion


    /// <summary>
    /// Shares the "configuration" root name with SystemPulseConfig, so the type passed to the
    /// serializer decides which model a file is read into.
    /// </summary>
    [XmlRoot("configuration")]
    public class EventManagerConfig {
        #region Constructor

        /// <summary>
        /// Both sections are created here, so a default config serializes both the
        /// EventManagerSettings and PluginSettings elements.
        /// </summary>
        public EventManagerConfig() {
            EventManager = new EventManagerSettings();
            Plugin = new PluginSettings();
        }
        #endregion

        #region Properties
        [XmlElement("EventManagerSettings")]
        public EventManagerSettings EventManager { get; set; }

        [XmlElement("PluginSettings")]
        public PluginSettings Plugin { get; set; }
        #endregion
    }
}
