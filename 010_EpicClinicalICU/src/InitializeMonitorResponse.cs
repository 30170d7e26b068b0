/*
 * Describes the server's answer to monitor initialization as one flat data-contract object. Every
 * data member is a property backed by a private field. Each setter stores the value and then calls
 * the inherited NotifyPropertyChanged with a name, so a deserializer filling the object makes one
 * call per member it writes. The getters return stored references directly, which means arrays,
 * lists and the dictionary can be changed in place without notification. Apart from
 * DefaultMonitorView, whose field initializer sets "1", every field starts at its type's default:
 * null, 0, false, DateTime.MinValue or the zero enum value.
 */
using System.Collections.Generic;
namespace Epic.Clinical.ICU
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InitializeMonitorResponse : ECFResponse, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Preferred Sound Destination Options
        /// </summary>
        public enum PreferredSoundDestinationConfig
        {
            /// <summary>
            /// The values are explicit, so Camera stays 1 and Speaker stays 2 even if the members
            /// are reordered. No member has the value 0.
            /// </summary>
            Camera = 1,
            Speaker = 2,
        }
        #region Property Backing Storage

        /// <summary>
        /// These backing fields carry no data-member attribute, so only the properties below are
        /// serialized, each under its property name. Renaming a field leaves the serialized form
        /// unchanged, but renaming a property changes it.
        /// </summary>
        string _CustomerID;
        string _EndpointForInterconnectAuthentication;
        string _EnvironmentGUID;
        string _StaticClientID;
        string _WebBlobServerUrl;
        Epic.Clinical.ICU.ICUMonitor.Utilities.MultiSessionMode _MultipleSessionMode;
        bool _UseKeyboardPTZForVidyo;
        bool _UseWMPForAxisVideo;
        string _Modulus;
        string _Exponent;
        string _ErrorMessage;
        string _ErrorCode;
        PatientLookupMethod _PatientLookupMethod;
        Epic.Clinical.ICU.ICUMonitor.Utilities.PreventPatientViewSwitchOnOpenMethod _PreventPatientViewSwitchOnOpen;
        string _LoggedOutView;
        string _TimeSeparator;
        /// <summary>
        /// Counts and intervals such as RecentPatientCount, Timeout, LockoutMinutes,
        /// AutomatedScrollingInterval and RemoteRoomAlarmFrequency are plain ints with no range
        /// check. Zero, negative and very large values all pass through unchanged.
        /// </summary>
        int _RecentPatientCount;
        bool _IsPatientListEnabled;
        bool _IsWatchListEnabled;
        bool _IsDashboardEnabled;
        bool _IsUnitMapEnabled;
        string _WorkstationID;
        string _WorkstationIdentifier;
        string _LprID;
        int _Timeout;
        string[] _Themes;
        string _DefaultTheme;
        bool _AllowRestricted;
        bool _IsRFIDConnected;
        bool _IsKeystrokeLoginEnabled;
        bool _IsRTLSEnabled;
        int _RemoteMonitor;
        RestrictedOverride[] _RestrictedOverrides;
        ViewObject[] _Views;
        string _InterconnectServer;
        int _InterconnectPort;
        string _waveformsInterconnectServer;
        int _waveformsInterconnectPort;
        int _maximumNumberOfWaveforms;
        int _GraphicsPerformanceMode;
        PatientListImageDictionaryEntry[] _ImageDictionary;
        string _UserID;
        string _DepartmentID;
        bool _IsProductionEnvironment;
        bool _IsEnvironmentReadOnly;
        bool _IsEpicEnvironment;
        string _ServerTimeZoneID;
        bool _UseAutomatedScrolling;
        int _AutomatedScrollingInterval;
        /// <summary>
        /// ServerTime is a double and StartupInstant is a DateTime. Nothing in this class converts
        /// between the two or applies ServerTimeZoneID to either of them.
        /// </summary>
        double _ServerTime;
        int _LockoutMinutes;
        string _ReviewEvent;
        string _environmentType;
        string _environment;
        string _serverVersionDisplayName;
        string _departmentName;
        string _userName;
        string _videoDisplayUserName;
        /// <summary>
        /// Licenses stays null until it is assigned. Reading a key that is absent through the
        /// Dictionary indexer throws KeyNotFoundException, so code that only checks for a license
        /// should use TryGetValue or ContainsKey.
        /// </summary>
        Dictionary<string, bool> _licenses;
        bool _showCEMark;
        System.DateTime _startupInstant;
        /// <summary>
        /// This is the only field with an initializer. The initializer runs for new
        /// InitializeMonitorResponse(), but DataContractSerializer creates instances without
        /// running constructors or field initializers. A deserialized response whose message omits
        /// DefaultMonitorView therefore holds null, not "1".
        /// </summary>
        string _DefaultMonitorView = "1";
        double _defaultViewSwitchInterval;
        string _pLNHeader;
        StartEndECF[] _startEndMaps;
        ColorIconECF[] _colorIconMaps;
        FileEventObject[] _Events;
        /// <summary>
        /// RadarSidebarViews, PrerecordedSounds and ECALVendorIdentifiers are Lists, while most
        /// other collections here are arrays. Both kinds are stored and returned by reference with
        /// no copy taken.
        /// </summary>
        System.Collections.Generic.List<string> _radarSidebarViews;
        string _signalRInterconnectServer;
        string _notificationMethod;
        ToastTypeConfigurationObject[] _toastNotificationConfiguration;
        ToastNotificationConfigurationType[] _disabledToastNotificationTypes;
        string _SessionID;
        bool _RemoteRoomAlarmsEnabled;
        string _RemoteRoomAlarmSound;
        int _RemoteRoomAlarmFrequency;
        string _RemoteRoomAlarmStartEvent;
        string _RemoteRoomAlarmEndEvent;
        /// <summary>
        /// Holds 0 until it is assigned. Enum.IsDefined reports 0 as not being a member of
        /// PreferredSoundDestinationConfig, so readers cannot assume an unset value means Camera or
        /// Speaker.
        /// </summary>
        PreferredSoundDestinationConfig _PreferredSoundDestination;
        List<PrerecordedSoundEntry> _PrerecordedSounds;
        bool _ShouldSortBasedOnNotifications;
        List<ECALVendorIdentifier> _ECALVendorIdentifiers;

        #endregion Property Backing Storage
        #region Constructors

        /// <summary>
        /// Default Contructor
        /// </summary>
        public InitializeMonitorResponse()
        {
        }
        #endregion Constructors
        #region Properties

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerID
        {
            get
            {
                return _CustomerID;
            }
            // Every property in this class has this same shape: the getter returns the field, and
            // the setter assigns it and then calls NotifyPropertyChanged, with no validation and
            // no check for an unchanged value.
            set
            {
                _CustomerID = value;
                this.NotifyPropertyChanged("CustomerID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndpointForInterconnectAuthentication
        {
            get
            {
                return _EndpointForInterconnectAuthentication;
            }
            set
            {
                // The string is stored exactly as given; nothing here parses it as a URI or checks
                // that it is non-empty.
                _EndpointForInterconnectAuthentication = value;
                this.NotifyPropertyChanged("EndpointForInterconnectAuthentication");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnvironmentGUID
        {
            get
            {
                return _EnvironmentGUID;
            }
            set
            {
                _EnvironmentGUID = value;
                this.NotifyPropertyChanged("EnvironmentGUID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StaticClientID
        {
            get
            {
                return _StaticClientID;
            }
            set
            {
                _StaticClientID = value;
                this.NotifyPropertyChanged("StaticClientID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebBlobServerUrl
        {
            get
            {
                return _WebBlobServerUrl;
            }
            set
            {
                // This is kept as a plain string rather than a Uri, so a malformed address is
                // accepted here and only fails where some caller parses it.
                _WebBlobServerUrl = value;
                this.NotifyPropertyChanged("WebBlobServerUrl");
            }
        }

        /// <summary>
        /// Null and an empty array can both occur, and nothing here normalizes one into the other;
        /// the setter replaces the whole array in a single assignment.
        /// </summary>
        string[] _Warnings;

        /// <summary>
        /// Warnings the server raised while initializing the monitor (null when there are none).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Warnings
        {
            get
            {
                return _Warnings;
            }
            set
            {
                _Warnings = value;
                this.NotifyPropertyChanged("Warnings");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Epic.Clinical.ICU.ICUMonitor.Utilities.MultiSessionMode MultipleSessionMode
        {
            get
            {
                return _MultipleSessionMode;
            }
            set
            {
                // The type comes from the Utilities namespace. An unset field holds that enum's
                // zero value, the same as for PreventPatientViewSwitchOnOpen and
                // PatientLookupMethod.
                _MultipleSessionMode = value;
                this.NotifyPropertyChanged("MultipleSessionMode");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseKeyboardPTZForVidyo
        {
            get
            {
                return _UseKeyboardPTZForVidyo;
            }
            set
            {
                _UseKeyboardPTZForVidyo = value;
                this.NotifyPropertyChanged("UseKeyboardPTZForVidyo");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseWMPForAxisVideo
        {
            get
            {
                return _UseWMPForAxisVideo;
            }
            set
            {
                _UseWMPForAxisVideo = value;
                this.NotifyPropertyChanged("UseWMPForAxisVideo");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Modulus
        {
            get
            {
                return _Modulus;
            }
            set
            {
                // Modulus and Exponent are two separate strings that are set independently, so a
                // reader can see one assigned while the other is still null. No decoding is
                // applied here.
                _Modulus = value;
                this.NotifyPropertyChanged("Modulus");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exponent
        {
            get
            {
                return _Exponent;
            }
            set
            {
                _Exponent = value;
                this.NotifyPropertyChanged("Exponent");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                // ErrorMessage and ErrorCode are independent strings. Setting one neither sets nor
                // clears the other, and nothing here ties either of them to the remaining
                // properties.
                _ErrorMessage = value;
                this.NotifyPropertyChanged("ErrorMessage");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                _ErrorCode = value;
                this.NotifyPropertyChanged("ErrorCode");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PatientLookupMethod PatientLookupMethod
        {
            get
            {
                return _PatientLookupMethod;
            }
            set
            {
                _PatientLookupMethod = value;
                this.NotifyPropertyChanged("PatientLookupMethod");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Epic.Clinical.ICU.ICUMonitor.Utilities.PreventPatientViewSwitchOnOpenMethod PreventPatientViewSwitchOnOpen
        {
            get
            {
                return _PreventPatientViewSwitchOnOpen;
            }
            set
            {
                _PreventPatientViewSwitchOnOpen = value;
                this.NotifyPropertyChanged("PreventPatientViewSwitchOnOpen");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoggedOutView
        {
            get
            {
                return _LoggedOutView;
            }
            set
            {
                // LoggedOutView and DefaultMonitorView are plain strings. Nothing here checks them
                // against the entries in Views.
                _LoggedOutView = value;
                this.NotifyPropertyChanged("LoggedOutView");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeSeparator
        {
            get
            {
                return _TimeSeparator;
            }
            set
            {
                // Any string is accepted, including an empty one or one longer than a single
                // character.
                _TimeSeparator = value;
                this.NotifyPropertyChanged("TimeSeparator");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecentPatientCount
        {
            get
            {
                return _RecentPatientCount;
            }
            set
            {
                _RecentPatientCount = value;
                this.NotifyPropertyChanged("RecentPatientCount");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPatientListEnabled
        {
            get
            {
                return _IsPatientListEnabled;
            }
            set
            {
                // The patient list, watch list, dashboard and unit map flags are independent
                // bools. Nothing here requires any of them to be true, so all four can be false at
                // once.
                _IsPatientListEnabled = value;
                this.NotifyPropertyChanged("IsPatientListEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWatchListEnabled
        {
            get
            {
                return _IsWatchListEnabled;
            }
            set
            {
                _IsWatchListEnabled = value;
                this.NotifyPropertyChanged("IsWatchListEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDashboardEnabled
        {
            get
            {
                return _IsDashboardEnabled;
            }
            set
            {
                _IsDashboardEnabled = value;
                this.NotifyPropertyChanged("IsDashboardEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUnitMapEnabled
        {
            get
            {
                return _IsUnitMapEnabled;
            }
            set
            {
                _IsUnitMapEnabled = value;
                this.NotifyPropertyChanged("IsUnitMapEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkstationID
        {
            get
            {
                return _WorkstationID;
            }
            set
            {
                // WorkstationID and WorkstationIdentifier are separate members, each with its own
                // field and notification name. Assigning one leaves the other unchanged.
                _WorkstationID = value;
                this.NotifyPropertyChanged("WorkstationID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkstationIdentifier
        {
            get
            {
                return _WorkstationIdentifier;
            }
            set
            {
                _WorkstationIdentifier = value;
                this.NotifyPropertyChanged("WorkstationIdentifier");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LprID
        {
            get
            {
                return _LprID;
            }
            set
            {
                _LprID = value;
                this.NotifyPropertyChanged("LprID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Timeout
        {
            get
            {
                return _Timeout;
            }
            set
            {
                // This class fixes no unit for the value; the int is passed through exactly as
                // received.
                _Timeout = value;
                this.NotifyPropertyChanged("Timeout");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Themes
        {
            get
            {
                return _Themes;
            }
            set
            {
                // DefaultTheme is not required to appear in Themes, and Themes may be null or
                // empty while DefaultTheme is set.
                _Themes = value;
                this.NotifyPropertyChanged("Themes");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultTheme
        {
            get
            {
                return _DefaultTheme;
            }
            set
            {
                _DefaultTheme = value;
                this.NotifyPropertyChanged("DefaultTheme");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowRestricted
        {
            get
            {
                return _AllowRestricted;
            }
            set
            {
                // AllowRestricted and RestrictedOverrides are set independently. Nothing here
                // clears or ignores the overrides when the flag is false.
                _AllowRestricted = value;
                this.NotifyPropertyChanged("AllowRestricted");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRFIDConnected
        {
            get
            {
                return _IsRFIDConnected;
            }
            set
            {
                _IsRFIDConnected = value;
                this.NotifyPropertyChanged("IsRFIDConnected");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsKeystrokeLoginEnabled
        {
            get
            {
                return _IsKeystrokeLoginEnabled;
            }
            set
            {
                _IsKeystrokeLoginEnabled = value;
                this.NotifyPropertyChanged("IsKeystrokeLoginEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRTLSEnabled
        {
            get
            {
                return _IsRTLSEnabled;
            }
            set
            {
                _IsRTLSEnabled = value;
                this.NotifyPropertyChanged("IsRTLSEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RemoteMonitor
        {
            get
            {
                return _RemoteMonitor;
            }
            set
            {
                // RemoteMonitor is an int rather than a bool, so values other than 0 and 1 are
                // stored as given.
                _RemoteMonitor = value;
                this.NotifyPropertyChanged("RemoteMonitor");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RestrictedOverride[] RestrictedOverrides
        {
            get
            {
                return _RestrictedOverrides;
            }
            set
            {
                _RestrictedOverrides = value;
                this.NotifyPropertyChanged("RestrictedOverrides");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewObject[] Views
        {
            get
            {
                return _Views;
            }
            set
            {
                // Replacing the whole Views array through this setter notifies. Writing to an
                // element of the existing array does not, because the getter returns the stored
                // instance.
                _Views = value;
                this.NotifyPropertyChanged("Views");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterconnectServer
        {
            get
            {
                return _InterconnectServer;
            }
            set
            {
                // InterconnectServer with InterconnectPort, and the waveforms server with its
                // port, are two separate pairs. The ports are ints with no range check, so a value
                // such as 70000 is stored unchanged.
                _InterconnectServer = value;
                this.NotifyPropertyChanged("InterconnectServer");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterconnectPort
        {
            get
            {
                return _InterconnectPort;
            }
            set
            {
                _InterconnectPort = value;
                this.NotifyPropertyChanged("InterconnectPort");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaveformsInterconnectServer
        {
            get
            {
                return _waveformsInterconnectServer;
            }
            set
            {
                // The lower-case backing field does not affect the notification, which still uses
                // the capitalized property name WaveformsInterconnectServer.
                _waveformsInterconnectServer = value;
                this.NotifyPropertyChanged("WaveformsInterconnectServer");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaveformsInterconnectPort
        {
            get
            {
                return _waveformsInterconnectPort;
            }
            set
            {
                _waveformsInterconnectPort = value;
                this.NotifyPropertyChanged("WaveformsInterconnectPort");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaximumNumberOfWaveforms
        {
            get
            {
                return _maximumNumberOfWaveforms;
            }
            set
            {
                // Zero and negative counts are not rejected here.
                _maximumNumberOfWaveforms = value;
                this.NotifyPropertyChanged("MaximumNumberOfWaveforms");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GraphicsPerformanceMode
        {
            get
            {
                return _GraphicsPerformanceMode;
            }
            set
            {
                _GraphicsPerformanceMode = value;
                this.NotifyPropertyChanged("LowPerformance");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PatientListImageDictionaryEntry[] ImageDictionary
        {
            get
            {
                return _ImageDictionary;
            }
            set
            {
                // ImageDictionary is an array of entries, not a Dictionary. Nothing here prevents
                // duplicate entries or orders them.
                _ImageDictionary = value;
                this.NotifyPropertyChanged("ImageDictionary");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // UserID, UserName and VideoDisplayUserName are separate members, so any one of
                // them may be set while the others remain null.
                _UserID = value;
                this.NotifyPropertyChanged("UserID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentID
        {
            get
            {
                return _DepartmentID;
            }
            set
            {
                _DepartmentID = value;
                this.NotifyPropertyChanged("DepartmentID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProductionEnvironment
        {
            get
            {
                return _IsProductionEnvironment;
            }
            set
            {
                // IsProductionEnvironment, IsEnvironmentReadOnly and the environment strings are
                // independent, and no combination of them is enforced here.
                _IsProductionEnvironment = value;
                this.NotifyPropertyChanged("IsProductionEnvironment");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnvironmentReadOnly
        {
            get
            {
                return _IsEnvironmentReadOnly;
            }
            set
            {
                _IsEnvironmentReadOnly = value;
                this.NotifyPropertyChanged("IsEnvironmentReadOnly");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEpicEnvironment
        {
            get
            {
                return _IsEpicEnvironment;
            }
            set
            {
                _IsEpicEnvironment = value;
                this.NotifyPropertyChanged("IsEpicEnvironment");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerTimeZoneID
        {
            get
            {
                return _ServerTimeZoneID;
            }
            set
            {
                // The ID is stored as a string. Nothing here resolves it through TimeZoneInfo, so
                // an unknown ID only fails where some caller looks it up.
                _ServerTimeZoneID = value;
                this.NotifyPropertyChanged("ServerTimeZoneID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseAutomatedScrolling
        {
            get
            {
                return _UseAutomatedScrolling;
            }
            set
            {
                // AutomatedScrollingInterval keeps its value even when UseAutomatedScrolling is
                // false, because the two are not linked here.
                _UseAutomatedScrolling = value;
                this.NotifyPropertyChanged("UseAutomatedScrolling");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AutomatedScrollingInterval
        {
            get
            {
                return _AutomatedScrollingInterval;
            }
            set
            {
                _AutomatedScrollingInterval = value;
                this.NotifyPropertyChanged("AutomatedScrollingInterval");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ServerTime
        {
            get
            {
                return _ServerTime;
            }
            set
            {
                _ServerTime = value;
                this.NotifyPropertyChanged("ServerTime");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LockoutMinutes
        {
            get
            {
                return _LockoutMinutes;
            }
            set
            {
                _LockoutMinutes = value;
                this.NotifyPropertyChanged("LockoutMinutes");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReviewEvent
        {
            get
            {
                return _ReviewEvent;
            }
            set
            {
                _ReviewEvent = value;
                this.NotifyPropertyChanged("ReviewEvent");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnvironmentType
        {
            get
            {
                return _environmentType;
            }
            set
            {
                _environmentType = value;
                this.NotifyPropertyChanged("EnvironmentType");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Environment
        {
            get
            {
                return _environment;
            }
            set
            {
                // Inside this class, the simple name Environment binds to this property. Any code
                // added here that needs the static System class must write System.Environment in
                // full.
                _environment = value;
                this.NotifyPropertyChanged("Environment");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerVersionDisplayName
        {
            get
            {
                return _serverVersionDisplayName;
            }
            set
            {
                // This is a display string only; nothing here parses it or compares it with
                // anything.
                _serverVersionDisplayName = value;
                this.NotifyPropertyChanged("ServerVersionDisplayName");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentName
        {
            get
            {
                return _departmentName;
            }
            set
            {
                _departmentName = value;
                this.NotifyPropertyChanged("DepartmentName");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                this.NotifyPropertyChanged("UserName");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VideoDisplayUserName
        {
            get
            {
                return _videoDisplayUserName;
            }
            set
            {
                _videoDisplayUserName = value;
                this.NotifyPropertyChanged("VideoDisplayUserName");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dictionary<string, bool> Licenses
        {
            get
            {
                return _licenses;
            }
            set
            {
                _licenses = value;
                this.NotifyPropertyChanged("Licenses");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowCEMark
        {
            get
            {
                return _showCEMark;
            }
            set
            {
                // This is a plain bool that is false when unset, so a response that omits
                // ShowCEMark cannot be told apart from one that sends false.
                _showCEMark = value;
                this.NotifyPropertyChanged("ShowCEMark");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartupInstant
        {
            get
            {
                return _startupInstant;
            }
            set
            {
                // The default for DateTime is DateTime.MinValue, so a response that never sets
                // StartupInstant reports that value rather than null.
                _startupInstant = value;
                this.NotifyPropertyChanged("StartupInstant");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultMonitorView
        {
            get
            {
                return _DefaultMonitorView;
            }
            set
            {
                // The setter can replace the initial "1" with null or with any other string.
                _DefaultMonitorView = value;
                this.NotifyPropertyChanged("DefaultMonitorView");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DefaultViewSwitchInterval
        {
            get
            {
                return _defaultViewSwitchInterval;
            }
            set
            {
                // This is a double with no unit fixed here; it is 0 when unset.
                _defaultViewSwitchInterval = value;
                this.NotifyPropertyChanged("DefaultViewSwitchInterval");
            }
        }

        /// <summary>
        /// Gets or sets the PLN header for bug reporting.
        /// </summary>
        /// <value>The PLN header.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PLNHeader
        {
            get
            {
                return _pLNHeader;
            }
            set
            {
                _pLNHeader = value;
                this.NotifyPropertyChanged("PLNHeader");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StartEndECF[] StartEndMaps
        {
            get
            {
                return _startEndMaps;
            }
            set
            {
                // StartEndMaps and ColorIconMaps are arrays of mapping entries. Nothing here
                // checks them for duplicate or conflicting entries.
                _startEndMaps = value;
                this.NotifyPropertyChanged("StartEndMaps");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ColorIconECF[] ColorIconMaps
        {
            get
            {
                return _colorIconMaps;
            }
            set
            {
                _colorIconMaps = value;
                this.NotifyPropertyChanged("ColorIconMaps");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FileEventObject[] Events
        {
            get
            {
                return _Events;
            }
            set
            {
                // The Events array is kept as given, including null, and is not sorted or
                // filtered.
                _Events = value;
                this.NotifyPropertyChanged("Events");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> RadarSidebarViews
        {
            get
            {
                return _radarSidebarViews;
            }
            set
            {
                // The List is handed out as it is, so callers can Add or Remove entries without
                // any notification call.
                _radarSidebarViews = value;
                this.NotifyPropertyChanged("RadarSidebarViews");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignalRInterconnectServer
        {
            get
            {
                return _signalRInterconnectServer;
            }
            set
            {
                _signalRInterconnectServer = value;
                this.NotifyPropertyChanged("SignalRInterconnectServer");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationMethod
        {
            get
            {
                return _notificationMethod;
            }
            set
            {
                // NotificationMethod is a free string. Nothing here ties it to
                // ToastNotificationConfiguration or to DisabledToastNotificationTypes.
                _notificationMethod = value;
                this.NotifyPropertyChanged("NotificationMethod");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ToastTypeConfigurationObject[] ToastNotificationConfiguration
        {
            get
            {
                return _toastNotificationConfiguration;
            }
            set
            {
                _toastNotificationConfiguration = value;
                this.NotifyPropertyChanged("ToastNotificationConfiguration");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ToastNotificationConfigurationType[] DisabledToastNotificationTypes
        {
            get
            {
                return _disabledToastNotificationTypes;
            }
            set
            {
                // The array is stored by reference, and duplicates in it are not removed here.
                _disabledToastNotificationTypes = value;
                this.NotifyPropertyChanged("DisabledToastNotificationTypes");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID
        {
            get
            {
                return _SessionID;
            }
            set
            {
                // SessionID is whatever string the builder of the response assigns; this class
                // generates none.
                _SessionID = value;
                this.NotifyPropertyChanged("SessionID");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoteRoomAlarmsEnabled
        {
            get
            {
                return _RemoteRoomAlarmsEnabled;
            }
            set
            {
                // The remote room alarm sound, frequency, start event and end event keep their
                // values regardless of what RemoteRoomAlarmsEnabled holds.
                _RemoteRoomAlarmsEnabled = value;
                this.NotifyPropertyChanged("RemoteRoomAlarmsEnabled");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteRoomAlarmSound
        {
            get
            {
                return _RemoteRoomAlarmSound;
            }
            set
            {
                _RemoteRoomAlarmSound = value;
                this.NotifyPropertyChanged("RemoteRoomAlarmSound");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RemoteRoomAlarmFrequency
        {
            get
            {
                return _RemoteRoomAlarmFrequency;
            }
            set
            {
                // Any int is stored here, including 0 or a negative value, and no unit is fixed.
                _RemoteRoomAlarmFrequency = value;
                this.NotifyPropertyChanged("RemoteRoomAlarmFrequency");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteRoomAlarmStartEvent
        {
            get
            {
                return _RemoteRoomAlarmStartEvent;
            }
            set
            {
                _RemoteRoomAlarmStartEvent = value;
                this.NotifyPropertyChanged("RemoteRoomAlarmStartEvent");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteRoomAlarmEndEvent
        {
            get
            {
                return _RemoteRoomAlarmEndEvent;
            }
            set
            {
                _RemoteRoomAlarmEndEvent = value;
                this.NotifyPropertyChanged("RemoteRoomAlarmEndEvent");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PreferredSoundDestinationConfig PreferredSoundDestination
        {
            get
            {
                return _PreferredSoundDestination;
            }
            set
            {
                _PreferredSoundDestination = value;
                this.NotifyPropertyChanged("PreferredSoundDestination");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PrerecordedSoundEntry> PrerecordedSounds
        {
            get
            {
                return _PrerecordedSounds;
            }
            set
            {
                // A null list and an empty list stay distinct, because nothing here replaces null
                // with an empty List.
                _PrerecordedSounds = value;
                this.NotifyPropertyChanged("PrerecordedSounds");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldSortBasedOnNotifications
        {
            get
            {
                return _ShouldSortBasedOnNotifications;
            }
            set
            {
                _ShouldSortBasedOnNotifications = value;
                this.NotifyPropertyChanged("ShouldSortBasedOnNotifications");
            }
        }
        
        /// <summary>
        /// Gets or sets the ECAL vendor configurations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ECALVendorIdentifier> ECALVendorIdentifiers
        {
            get
            {
                return _ECALVendorIdentifiers;
            }
            set
            {
                // Replacing the list notifies under the name ECALVendorIdentifiers; edits made to
                // the existing list do not.
                _ECALVendorIdentifiers = value;
                this.NotifyPropertyChanged("ECALVendorIdentifiers");
            }
        }
        #endregion Properties
    }
} // Epic.Clinical.ICU
