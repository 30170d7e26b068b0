/*
 * Response carrying storyboard settings as string lists and string-to-string dictionaries: start
 * and end events, the OnsetFloGroup list, lab components, medication and flowsheet timers, a
 * base-name flag, and FLTID and LDAID mappings. Each collection property returns the stored
 * instance, so adding to or removing from it raises no change notification; only assigning a new
 * collection does.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class LoadMonitorStoryBoardSettingsResponse : ECFResponse, INotifyPropertyChanged
	{
		public LoadMonitorStoryBoardSettingsResponse()
		{
		}

		private List<string> _StartEvents;
		private List<string> _EndEvents;
		private List<string> _OnsetFloGroup;
		private List<string> _LabComponents;
		/// <summary>
		/// Each dictionary maps one string key to one string value, so a key holds only one entry,
		/// and reading a missing key through the indexer throws KeyNotFoundException.
		/// </summary>
		private Dictionary<string,string> _MedicationTimers;
		private Dictionary<string,string> _FlowsheetTimers;
		/// <summary>
		/// UseBaseName is singular here, while GetLabResultsRequest uses UseBaseNames; code that
		/// copies between them must map the names by hand.
		/// </summary>
		private bool _UseBaseName;
		private Dictionary<string,string> _FLTIDMappings;
		private Dictionary<string,string> _LDAIDMappings;

		/// <summary>
		/// Starts null after construction, and stays null after deserialization when the payload
		/// omits it, so consumers must test for null before use.
		/// </summary>
		[DataMember]
		public List<string> StartEvents
		{
			get
			{
				return this._StartEvents;
			}
			set
			{
				this._StartEvents = value;
				NotifyPropertyChanged("StartEvents");
			}
		}

		[DataMember]
		public List<string> EndEvents
		{
			get
			{
				return this._EndEvents;
			}
			set
			{
				this._EndEvents = value;
				NotifyPropertyChanged("EndEvents");
			}
		}

		[DataMember]
		public List<string> OnsetFloGroup
		{
			get
			{
				return this._OnsetFloGroup;
			}
			set
			{
				this._OnsetFloGroup = value;
				NotifyPropertyChanged("OnsetFloGroup");
			}
		}

		[DataMember]
		public List<string> LabComponents
		{
			get
			{
				return this._LabComponents;
			}
			set
			{
				this._LabComponents = value;
				NotifyPropertyChanged("LabComponents");
			}
		}

		[DataMember]
		public Dictionary<string, string> MedicationTimers
		{
			get
			{
				return this._MedicationTimers;
			}
			set
			{
				this._MedicationTimers = value;
				NotifyPropertyChanged("MedicationTimers");
			}
		}

		[DataMember]
		public Dictionary<string, string> FlowsheetTimers
		{
			get
			{
				return this._FlowsheetTimers;
			}
			set
			{
				this._FlowsheetTimers = value;
				NotifyPropertyChanged("FlowsheetTimers");
			}
		}

		[DataMember]
		public bool UseBaseName
		{
			get
			{
				return this._UseBaseName;
			}
			set
			{
				this._UseBaseName = value;
				NotifyPropertyChanged("UseBaseName");
			}
		}

		[DataMember]
		public Dictionary<string, string> FLTIDMappings
		{
			get
			{
				return this._FLTIDMappings;
			}
			set
			{
				this._FLTIDMappings = value;
				NotifyPropertyChanged("FLTIDMappings");
			}
		}

		[DataMember]
		public Dictionary<string, string> LDAIDMappings
		{
			get
			{
				return this._LDAIDMappings;
			}
			set
			{
				this._LDAIDMappings = value;
				NotifyPropertyChanged("LDAIDMappings");
			}
		}
	}

}
