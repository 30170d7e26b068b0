/*
 * Two request and response pairs for loading patients from a list. The incremental pair sends data
 * fields, a session ID, an instance ID and row counts, and gets back a session ID with
 * PatientListIncEntry rows. The full pair carries MyListID and SystemListID plus lockout, review
 * and start and end event settings, and gets back a session ID, a loaded count and
 * PatientListEntry rows. All four derive from ECFRequest or ECFResponse rather than the
 * patient-scoped base.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetPatientsFromListIncRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetPatientsFromListIncRequest()
		{
		}

		/// <summary>
		/// Array properties hand out the stored array itself, so changing an element raises no
		/// notification; only assigning a new array does.
		/// </summary>
		[DataMember]
		public PatientDataField[] DataFields
		{
			get
			{
				return this._DataFields;
			}
			set
			{
				this._DataFields = value;
				NotifyPropertyChanged("DataFields");
			}
		}
		
		[DataMember]
		public string SessionID
		{
			get
			{
				return this._SessionID;
			}
			set
			{
				this._SessionID = value;
				NotifyPropertyChanged("SessionID");
			}
		}
		
		[DataMember]
		public string InstanceID
		{
			get
			{
				return this._InstanceID;
			}
			set
			{
				this._InstanceID = value;
				NotifyPropertyChanged("InstanceID");
			}
		}

		/// <summary>
		/// MaxRowsToLoad and RowsToLoad are independent ints; nothing here checks that RowsToLoad
		/// stays within MaxRowsToLoad or that either is positive, and both default to 0 when unset.
		/// </summary>
		[DataMember]
		public int MaxRowsToLoad
		{
			get
			{
				return this._MaxRowsToLoad;
			}
			set
			{
				this._MaxRowsToLoad = value;
				NotifyPropertyChanged("MaxRowsToLoad");
			}
		}

		[DataMember]
		public int RowsToLoad
		{
			get
			{
				return this._RowsToLoad;
			}
			set
			{
				this._RowsToLoad = value;
				NotifyPropertyChanged("RowsToLoad");
			}
		}
		
		/// <summary>
		/// Backing fields are declared after the properties; DataContractSerializer works from the
		/// DataMember properties, so the fields' position has no effect on serialization.
		/// </summary>
		private PatientDataField[] _DataFields;
		private string _SessionID;
		private string _InstanceID;
		private int _MaxRowsToLoad;
		private int _RowsToLoad;

	}

	[DataContract]
	public class GetPatientsFromListIncResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetPatientsFromListIncResponse()
		{
		}

		[DataMember]
		public string SessionID
		{
			get
			{
				return this._SessionID;
			}
			set
			{
				this._SessionID = value;
				NotifyPropertyChanged("SessionID");
			}
		}

		/// <summary>
		/// Starts null after construction; nothing here creates an empty array.
		/// </summary>
		[DataMember]
		public PatientListIncEntry[] Patients
		{
			get
			{
				return this._Patients;
			}
			set
			{
				this._Patients = value;
				NotifyPropertyChanged("Patients");
			}
		}
		

		private string _SessionID;
		private PatientListIncEntry[] _Patients;
	}

	[DataContract]
	public class GetPatientsFromListRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetPatientsFromListRequest()
		{
		}

		[DataMember]
		public PatientDataField[] DataFields
		{
			get
			{
				return this._DataFields;
			}
			set
			{
				this._DataFields = value;
				NotifyPropertyChanged("DataFields");
			}
		}

		[DataMember]
		public string MyListID
		{
			get
			{
				return this._MyListID;
			}
			set
			{
				this._MyListID = value;
				NotifyPropertyChanged("MyListID");
			}
		}
		
		[DataMember]
		public string InstanceID
		{
			get
			{
				return this._InstanceID;
			}
			set
			{
				this._InstanceID = value;
				NotifyPropertyChanged("InstanceID");
			}
		}
		
		[DataMember]
		public string SystemListID
		{
			get
			{
				return this._SystemListID;
			}
			set
			{
				this._SystemListID = value;
				NotifyPropertyChanged("SystemListID");
			}
		}
		
		[DataMember]
		public string LoadRelEnc
		{
			get
			{
				return this._LoadRelEnc;
			}
			set
			{
				this._LoadRelEnc = value;
				NotifyPropertyChanged("LoadRelEnc");
			}
		}

		/// <summary>
		/// The full request carries only a minimum row count, while the incremental request carries
		/// a maximum and a requested count.
		/// </summary>
		[DataMember]
		public int MinRowsToLoad
		{
			get
			{
				return this._MinRowsToLoad;
			}
			set
			{
				this._MinRowsToLoad = value;
				NotifyPropertyChanged("MinRowsToLoad");
			}
		}

		/// <summary>
		/// LoadLockout and LockoutMinutes are separate members; LockoutMinutes is sent even when
		/// LoadLockout is false, and it is 0 when never set.
		/// </summary>
		[DataMember]
		public bool LoadLockout
		{
			get
			{
				return this._loadLockout;
			}
			set
			{
				this._loadLockout = value;
				NotifyPropertyChanged("LoadLockout");
			}
		}
		
		[DataMember]
		public int LockoutMinutes
		{
			get
			{
				return this._lockoutMinutes;
			}
			set
			{
				this._lockoutMinutes = value;
				NotifyPropertyChanged("LockoutMinutes");
			}
		}
		
		[DataMember]
		public string ReviewEvent
		{
			get
			{
				return this._reviewEvent;
			}
			set
			{
				this._reviewEvent = value;
				NotifyPropertyChanged("ReviewEvent");
			}
		}
		
		[DataMember]
		public bool IsRemoteMonitor
        {
			get
			{
				return this._isRemoteMonitor;
			}
			set
			{
				this._isRemoteMonitor = value;
				NotifyPropertyChanged("IsRemoteMonitor");
			}
		}

		/// <summary>
		/// StartEvents and EndEvents are string arrays here, while
		/// LoadMonitorStoryBoardSettingsResponse has members of the same names typed
		/// List&lt;string&gt;, so values moved between them need converting.
		/// </summary>
		[DataMember]
		public string[] StartEvents
        {
			get
			{
				return this._startEvents;
			}
			set
			{
				this._startEvents = value;
				NotifyPropertyChanged("StartEvents");
			}
		}
		
		[DataMember]
		public string[] EndEvents
		{
			get
			{
				return this._endEvents;
			}
			set
			{
				this._endEvents = value;
				NotifyPropertyChanged("EndEvents");
			}
		}

		private PatientDataField[] _DataFields;
		private string _MyListID;
		private string _InstanceID;
		private string _SystemListID;
		private string _LoadRelEnc;
		private int _MinRowsToLoad;
		private bool _loadLockout;
		private int _lockoutMinutes;
		private string _reviewEvent;
		private bool _isRemoteMonitor;
		private string[] _startEvents;
		private string[] _endEvents;
	}

	[DataContract]
	public class GetPatientsFromListResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetPatientsFromListResponse()
		{
		}

		[DataMember]
		public string SessionID
		{
			get
			{
				return this._SessionID;
			}
			set
			{
				this._SessionID = value;
				NotifyPropertyChanged("SessionID");
			}
		}

		/// <summary>
		/// PatientsLoaded is an independent int; it is not computed from the length of Patients, so
		/// the two can differ.
		/// </summary>
		[DataMember]
		public int PatientsLoaded
		{
			get
			{
				return this._PatientsLoaded;
			}
			set
			{
				this._PatientsLoaded = value;
				NotifyPropertyChanged("PatientsLoaded");
			}
		}

		[DataMember]
		public PatientListEntry[] Patients
		{
			get
			{
				return this._Patients;
			}
			set
			{
				this._Patients = value;
				NotifyPropertyChanged("Patients");
			}
		}


		private string _SessionID;
		private int _PatientsLoaded;
		private PatientListEntry[] _Patients;
	}
}
