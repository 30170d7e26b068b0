/*
 * Response describing the selected patient: identifiers, name, department, time zone, treatment
 * team, licensing and restriction flags, and reload timing. Every property is a DataMember whose
 * setter raises a change notification, and four of them carry a NeverOverride merge behavior
 * attribute. Clone gives a shallow copy that callers can change without changing the original.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetPatientInfoResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetPatientInfoResponse()
		{
		}

		private string _PatientCSN;
		private string _PatientDAT;
		private string _PatientID;
		private string _PatientName;
		private string _RelEnc;
		/// <summary>
		/// A bool defaults to false, so a Restricted value that is never set reads as false.
		/// </summary>
		private bool _Restricted;
		private string _Department;
		private bool _IsNotLicensed;
		private string _PaddedPatientID;
		private bool _BTGAccessAllowed;
		private string _TimeZoneID;
		private bool _hasMTZEncounter;
		private DateTime _lastFullReload;
		private bool _isTreatmentTeamSet;
		private string _treatmentTeam;

		#region Properties

		[DataMember]
		public string PatientCSN
		{
			get
			{
				return this._PatientCSN;
			}
			set
			{
				this._PatientCSN = value;
				NotifyPropertyChanged("PatientCSN");
			}
		}
		[DataMember]
		public string PatientDAT
		{
			get
			{
				return this._PatientDAT;
			}
			set
			{
				this._PatientDAT = value;
				NotifyPropertyChanged("PatientDAT");
			}
		}
		[DataMember]
		public string PatientID
		{
			get
			{
				return this._PatientID;
			}
			set
			{
				this._PatientID = value;
				NotifyPropertyChanged("PatientID");
			}
		}
		[DataMember]
		public string PatientName
		{
			get
			{
				return this._PatientName;
			}
			set
			{
				this._PatientName = value;
				NotifyPropertyChanged("PatientName");
			}
		}
		[DataMember]
		public string RelEnc
		{
			get
			{
				return this._RelEnc;
			}
			set
			{
				this._RelEnc = value;
				NotifyPropertyChanged("RelEnc");
			}
		}
		
		/// <summary>
		/// Restricted, Department, IsNotLicensed and TimeZoneID are the only properties here marked
		/// NeverOverride; the rest carry no merge behavior attribute.
		/// </summary>
		[DataMember]
		[MergeBehaviorAttribute(MergeBehaviorType.NeverOverride)]
		public bool Restricted
		{
			get
			{
				return this._Restricted;
			}
			set
			{
				this._Restricted = value;
				NotifyPropertyChanged("Restricted");
			}
		}
		
		[DataMember]
		[MergeBehaviorAttribute(MergeBehaviorType.NeverOverride)]
		public string Department
		{
			get
			{
				return this._Department;
			}
			set
			{
				this._Department = value;
				NotifyPropertyChanged("Department");
			}
		}
		
		[DataMember]
		[MergeBehaviorAttribute(MergeBehaviorType.NeverOverride)]
		public bool IsNotLicensed
		{
			get
			{
				return this._IsNotLicensed;
			}
			set
			{
				this._IsNotLicensed = value;
				NotifyPropertyChanged("IsNotLicensed");
			}
		}

		/// <summary>
		/// Kept as a separate DataMember from PatientID, so both values travel independently and
		/// setting one does not update the other.
		/// </summary>
		[DataMember]
		public string PaddedPatientID
		{
			get
			{
				return this._PaddedPatientID;
			}
			set
			{
				this._PaddedPatientID = value;
				NotifyPropertyChanged("PaddedPatientID");
			}
		}

		[DataMember]
		public bool BTGAccessAllowed
		{
			get
			{
				return this._BTGAccessAllowed;
			}
			set
			{
				this._BTGAccessAllowed = value;
				NotifyPropertyChanged("BTGAccessAllowed");
			}
		}

		[DataMember]
		[MergeBehaviorAttribute(MergeBehaviorType.NeverOverride)]
		public string TimeZoneID
		{
			get
			{
				return this._TimeZoneID;
			}
			set
			{
				this._TimeZoneID = value;
				NotifyPropertyChanged("TimeZoneID");
			}
		}
		
		/// <summary>
		/// Mirrors the HasMTZEncounter member of GetPatientInfoRequest under the same name and
		/// type.
		/// </summary>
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
		
		/// <summary>
		/// An unset value is DateTime.MinValue, the default for a DateTime field.
		/// </summary>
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
		
		/// <summary>
		/// IsTreatmentTeamSet and TreatmentTeam have independent setters; nothing here keeps the
		/// flag in step with the string.
		/// </summary>
		[DataMember]
		public bool IsTreatmentTeamSet
		{
			get
			{
				return this._isTreatmentTeamSet;
			}
			set
			{
				this._isTreatmentTeamSet = value;
				NotifyPropertyChanged("IsTreatmentTeamSet");
			}
		}

		[DataMember]
		public string TreatmentTeam
		{
			get
			{
				return this._treatmentTeam;
			}
			set
			{
				this._treatmentTeam = value;
				NotifyPropertyChanged("TreatmentTeam");
			}
		}

		#endregion

		public GetPatientInfoResponse Clone()
		{
			// MemberwiseClone copies each field value, base class fields included, and runs no
			// constructor; because the fields here hold only strings, bools and DateTime values,
			// reassigning one of these properties on the clone leaves the original unchanged.
			return (GetPatientInfoResponse)this.MemberwiseClone();
		}
	}
}
