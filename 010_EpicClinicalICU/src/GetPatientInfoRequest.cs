/*
 * Request for patient information. Unlike the patient-scoped requests, it derives from ECFRequest
 * and carries its own identifiers: an override ID, the current ID, a BTGView string, the last full
 * reload time, an MTZ-encounter flag and a lookup method.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetPatientInfoRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetPatientInfoRequest()
		{
		}

		private string _OverridePatientID;
		private string _CurrentPatientID;
		private string _BTGView;
		/// <summary>
		/// DateTime is a value type, so an unset LastFullReload goes out as DateTime.MinValue
		/// rather than null.
		/// </summary>
		private DateTime _lastFullReload;
		private bool _hasMTZEncounter;
		private PatientLookupMethod _PatientLookupMethod;

		[DataMember]
		public string OverridePatientID
		{
			get
			{
				return this._OverridePatientID;
			}
			set
			{
				this._OverridePatientID = value;
				// The notification string must match the property name exactly, or bindings
				// listening for OverridePatientID will not refresh.
				NotifyPropertyChanged("OverridePatientID");
			}
		}

		[DataMember]
		public string CurrentPatientID
		{
			get
			{
				return this._CurrentPatientID;
			}
			set
			{
				this._CurrentPatientID = value;
				NotifyPropertyChanged("CurrentPatientID");
			}
		}
		
		[DataMember]
		public string BTGView
		{
			get
			{
				return this._BTGView;
			}
			set
			{
				this._BTGView = value;
				NotifyPropertyChanged("BTGView");
			}
		}
		
		[DataMember]
		public DateTime LastFullReload
        {
			get
			{
				return this._lastFullReload;
			}
			set
			{
				this._lastFullReload = value;
				NotifyPropertyChanged("LastFullReload");
			}
		}
		
		[DataMember]
		public bool HasMTZEncounter
		{
			get
			{
				return this._hasMTZEncounter;
			}
			set
			{
				this._hasMTZEncounter = value;
				NotifyPropertyChanged("HasMTZEncounter");
			}
		}

		[DataMember]
		public PatientLookupMethod PatientLookupMethod
		{
			get
			{
				return this._PatientLookupMethod;
			}
			set
			{
				this._PatientLookupMethod = value;
				NotifyPropertyChanged("PatientLookupMethod");
			}
		}
	}
}
