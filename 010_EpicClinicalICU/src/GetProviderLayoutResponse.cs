/*
 * Holds the layout and settings returned for a provider: identity strings, theme, list and
 * dashboard switches, lockout and scrolling values, restricted-override entries, file events,
 * sidebar view names, start/end maps, and a block of remote room alarm and sound settings. Each
 * property stores its value in a private field and then calls the inherited NotifyPropertyChanged
 * with the property name, so listeners are told after every assignment, including one that repeats
 * the current value. All properties but CardNumber carry DataMemberAttribute and travel in the
 * serialized contract under their property names. The class performs no validation, so ranges and
 * nulls pass through unchanged.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU
{
	[DataContractAttribute]
	public class GetProviderLayoutResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetProviderLayoutResponse()
		{  
		}

    #region INotifyPropertyChanged Members

    private string _empID;
    private string _lprID;
    private string _DefaultTheme;
    /// <summary>
    /// Defaults to the enum's zero value when the response omits this member.
    /// </summary>
    private Epic.Clinical.ICU.ICUMonitor.Utilities.PreventPatientViewSwitchOnOpenMethod _PreventPatientViewSwitchOnOpen;
    /// <summary>
    /// The int settings RecentPatientCount, LockoutMinutes, AutomatedScrollingInterval and
    /// RemoteRoomAlarmFrequency read 0 when absent from the serialized data, and none of them is
    /// range-checked here.
    /// </summary>
    private int _RecentPatientCount;
    private bool _IsPatientListEnabled;
    private bool _IsWatchListEnabled;
    private bool _IsDashboardEnabled;
    private int _LockoutMinutes;
    private string _ReviewEvent;
    /// <summary>
    /// Array and list fields stay null, not empty, until they are assigned or deserialized with the
    /// member present, so readers need a null check.
    /// </summary>
    private  Epic.Clinical.ICU.RestrictedOverride[] _RestrictedOverrides;
    private bool _AllowRestricted;
    private bool _UseAutomatedScrolling;
    private int _AutomatedScrollingInterval;
    private string _userName;
    private string _videoDisplayUserName;
    private string _DepartmentID;
    private string _DepartmentName;
    private Epic.Clinical.ICU.FileEventObject[] _Events;
    private System.Collections.Generic.List<string> _radarSidebarViews;
    private string _UserToken;
    private string _cardNumber;
    //ICU CSN Need this to display the PLN param.
    private string _pLNHeader;
    private Epic.Clinical.ICU.StartEndECF[] _startEndMaps;

		private bool _RemoteRoomAlarmsEnabled;
		private string _RemoteRoomAlarmSound;
		private int _RemoteRoomAlarmFrequency;
		private string _RemoteRoomAlarmStartEvent;
		private string _RemoteRoomAlarmEndEvent;
		/// <summary>
		/// Its type is nested in InitializeMonitorResponse, so this response shares that
		/// configuration type, and changes to it alter both contracts.
		/// </summary>
		private InitializeMonitorResponse.PreferredSoundDestinationConfig _PreferredSoundDestination;
		private List<PrerecordedSoundEntry> _PrerecordedSounds;

    /// <summary>
    /// DataMemberAttribute without a Name uses the property name on the wire, so empID and lprID
    /// keep their lower-case spelling there, and renaming either property changes the contract.
    /// </summary>
    [DataMemberAttribute()]
    public string empID
    {
      get
      {
        return this._empID;
      }
      set
      {
        this._empID = value;
        NotifyPropertyChanged("empID");
      }
    }
    [DataMemberAttribute()]
    public string lprID
    { 
      get
      {
        return this._lprID;
      }
      set
      {
        this._lprID = value;
        NotifyPropertyChanged("lprID");
      }
    }
    [DataMemberAttribute()]
    public string DefaultTheme
    {
      get
      {
        return this._DefaultTheme;
      }
      set
      {
        this._DefaultTheme = value;
        NotifyPropertyChanged("DefaultTheme");
      }
    }
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.ICUMonitor.Utilities.PreventPatientViewSwitchOnOpenMethod PreventPatientViewSwitchOnOpen
    {
      get
      {
        return this._PreventPatientViewSwitchOnOpen;
      }
      set
      {
        this._PreventPatientViewSwitchOnOpen = value;
        // The string passed to NotifyPropertyChanged must match the property name exactly, here
        // and in each setter, or listeners matching on the name miss the change.
        NotifyPropertyChanged("PreventPatientViewSwitchOnOpen");
      }
    }
    [DataMemberAttribute()]
    public int RecentPatientCount
    {
      get
      {
        return this._RecentPatientCount;
      }
      set
      {
        this._RecentPatientCount = value;
        NotifyPropertyChanged("RecentPatientCount");
      }
    }
    [DataMemberAttribute()]
    public bool IsPatientListEnabled
    {
      get
      {
        return this._IsPatientListEnabled;
      }
      set
      {
        this._IsPatientListEnabled = value;
        NotifyPropertyChanged("IsPatientListEnabled");
      }
    }
    [DataMemberAttribute()]
    public bool IsWatchListEnabled
    {
      get
      {
        return this._IsWatchListEnabled;
      }
      set
      {
        this._IsWatchListEnabled = value;
        NotifyPropertyChanged("IsWatchListEnabled");
      }
    }
    [DataMemberAttribute()]
    public bool IsDashboardEnabled
    {
      get
      {
        return this._IsDashboardEnabled;
      }
      set
      {
        this._IsDashboardEnabled = value;
        NotifyPropertyChanged("IsDashboardEnabled");
      }
    }
    [DataMemberAttribute()]
    public int LockoutMinutes
    {
      get { return _LockoutMinutes; }
      set
      {
        _LockoutMinutes = value;
        NotifyPropertyChanged("LockoutMinutes");
      }
    }
    [DataMemberAttribute()]
    public string ReviewEvent
    {
      get
      {
        return this._ReviewEvent;
      }
      set
      {
        this._ReviewEvent = value;
        NotifyPropertyChanged("ReviewEvent");
      }
    }
    /// <summary>
    /// The getter returns the stored array itself, so editing its elements raises no notification;
    /// only assigning a new array does.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.RestrictedOverride[] RestrictedOverrides
    {
      get
      {
        return this._RestrictedOverrides;
      }
      set
      {
        this._RestrictedOverrides = value;
        NotifyPropertyChanged("RestrictedOverrides");
      }
    }
    [DataMemberAttribute()]
    public bool AllowRestricted
    {
      get
      {
        return this._AllowRestricted;
      }
      set
      {
        this._AllowRestricted = value;
        NotifyPropertyChanged("AllowRestricted");
      }
    }
    [DataMemberAttribute()]
    public bool UseAutomatedScrolling
    {
      get
      {
        return this._UseAutomatedScrolling;
      }
      set
      {
        this._UseAutomatedScrolling = value;
        NotifyPropertyChanged("UseAutomatedScrolling");
      }
    }
    [DataMemberAttribute()]
    public int AutomatedScrollingInterval
    {
      get
      {
        return this._AutomatedScrollingInterval;
      }
      set
      {
        this._AutomatedScrollingInterval = value;
        NotifyPropertyChanged("AutomatedScrollingInterval");
      }
    }
    /// <summary>
    /// Backed by the lower-case _userName field; the serialized name follows the property,
    /// UserName.
    /// </summary>
    [DataMemberAttribute()]
    public string UserName
    {
      get
      {
        return this._userName;
      }
      set
      {
        this._userName = value;
        NotifyPropertyChanged("UserName");
      }
    }
    [DataMemberAttribute()]
    public string VideoDisplayUserName
    {
      get
      {
        return this._videoDisplayUserName;
      }
      set
      {
        this._videoDisplayUserName = value;
        NotifyPropertyChanged("VideoDisplayUserName");
      }
    }
    [DataMemberAttribute()]
    public string DepartmentID
    {
      get
      {
        return this._DepartmentID;
      }
      set
      {
        this._DepartmentID = value;
        NotifyPropertyChanged("DepartmentID");
      }
    }
    [DataMemberAttribute()]
    public string DepartmentName
    {
      get
      {
        return this._DepartmentName;
      }
      set
      {
        this._DepartmentName = value;
        NotifyPropertyChanged("DepartmentName");
      }
    }
    /// <summary>
    /// Declared with the short type name FileEventObject, which is the same type as the fully
    /// qualified field _Events.
    /// </summary>
    [DataMemberAttribute()]
    public FileEventObject[] Events
    {
      get
      {
        return this._Events;
      }
      set
      {
        this._Events = value;
        NotifyPropertyChanged("Events");
      }
    }
    /// <summary>
    /// Returns the stored List itself, so adding or removing names through the getter changes this
    /// response without any notification.
    /// </summary>
    [DataMemberAttribute()]
    public System.Collections.Generic.List<string> RadarSidebarViews
    {
      get
      {
        return this._radarSidebarViews;
              }
      set
      {
        this._radarSidebarViews = value;
        NotifyPropertyChanged("RadarSidebarViews");
      }
    }
    [DataMemberAttribute()]
    public string UserToken
    {
      get
      {
        return this._UserToken;
      }
      set
      {
        this._UserToken = value;
        NotifyPropertyChanged("UserToken");
      }
    }
    /// <summary>
    /// Without DataMemberAttribute this property is left out of the data contract, so it stays null
    /// on a deserialized response; assigning it locally still raises a notification.
    /// </summary>
    public string CardNumber
    {
      get
      {
        return this._cardNumber;
      }
      set
      {
        this._cardNumber = value;
        NotifyPropertyChanged("CardNumber");
      }
    }
    //ICU CSN Need this to display the PLN param.
    [DataMemberAttribute()]
    public string PLNHeader
    {
      get
      {
        return this._pLNHeader;
      }
      set
      {
        this._pLNHeader = value;
        NotifyPropertyChanged("PLNHeader");
      }
    }
    /// <summary>
    /// StartEndECF entries are kept by reference like the other arrays and are null when absent.
    /// </summary>
    [DataMemberAttribute()]
    public Epic.Clinical.ICU.StartEndECF[] StartEndMaps
    {
      get
      {
        return this._startEndMaps;
      }
      set
      {
        this._startEndMaps = value;
        NotifyPropertyChanged("StartEndMaps");
      }
    }

		/// <summary>
		/// The remote room alarm members below are independent values; nothing in this class ties
		/// the sound, frequency or start and end events to this flag being true.
		/// </summary>
		[DataMemberAttribute]
		public bool RemoteRoomAlarmsEnabled
		{
			get { return _RemoteRoomAlarmsEnabled; }
			set
			{ 
				_RemoteRoomAlarmsEnabled = value;
				NotifyPropertyChanged("RemoteRoomAlarmsEnabled");
			}
		}

		[DataMemberAttribute()]
		public string RemoteRoomAlarmSound
		{
			get { return _RemoteRoomAlarmSound; }
			set
			{
				_RemoteRoomAlarmSound = value;
				NotifyPropertyChanged("RemoteRoomAlarmSound");
			}
		}

		[DataMemberAttribute()]
		public int RemoteRoomAlarmFrequency
		{
			get { return _RemoteRoomAlarmFrequency; }
			set
			{
				_RemoteRoomAlarmFrequency = value;
				NotifyPropertyChanged("RemoteRoomAlarmFrequency");
			}
		}

		/// <summary>
		/// The start and end event strings are stored as given; the class neither checks that both
		/// are set nor relates them to StartEndMaps.
		/// </summary>
		[DataMemberAttribute()]
		public string RemoteRoomAlarmStartEvent
		{
			get { return _RemoteRoomAlarmStartEvent; }
			set
			{
				_RemoteRoomAlarmStartEvent = value;
				NotifyPropertyChanged("RemoteRoomAlarmStartEvent");
			}
		}

		[DataMemberAttribute()]
		public string RemoteRoomAlarmEndEvent
		{
				get { return _RemoteRoomAlarmEndEvent; }
				set
				{
					_RemoteRoomAlarmEndEvent = value;
					NotifyPropertyChanged("RemoteRoomAlarmEndEvent");
				}
		}

		[DataMemberAttribute]
		public InitializeMonitorResponse.PreferredSoundDestinationConfig PreferredSoundDestination
		{
			get { return _PreferredSoundDestination; }
			set
			{
				_PreferredSoundDestination = value;
				NotifyPropertyChanged( "PreferredSoundDestination" );
			}
		}

		/// <summary>
		/// Like RadarSidebarViews, the list is returned by reference, so in-place changes to its
		/// entries raise no notification.
		/// </summary>
		[DataMemberAttribute]
		public List<PrerecordedSoundEntry> PrerecordedSounds
		{
			get { return _PrerecordedSounds; }
			set
			{
				_PrerecordedSounds = value;
				NotifyPropertyChanged("PrerecordedSounds");
			}
		}

		#endregion
	}
}
