/*
 * A header request that names a report for use with a patient and a second report for use without
 * one. It also carries workstation, display and lookup settings and an array of INI parameters.
 */
namespace Epic.Clinical.ICU {
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetHeaderRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetHeaderRequest() {
		}

		private string _ReportID;
		
		[DataMember()]
		public string ReportID {
			get { 
				return this._ReportID;
			}
			set {
			    this._ReportID = value;
			    this.NotifyPropertyChanged("ReportID");
			}
		}
		
		private string _NoPatientReportID;
		
		[DataMember()]
		public string NoPatientReportID {
			get { 
				return this._NoPatientReportID;
			}
			set {
			    this._NoPatientReportID = value;
			    this.NotifyPropertyChanged("NoPatientReportID");
			}
		}
		
		/// <summary>
		/// A string rather than a bool, so its accepted spellings are set by whatever reads it, not
		/// by this class.
		/// </summary>
		private string _CheckWorkstationBed;
		
		[DataMember()]
		public string CheckWorkstationBed {
			get { 
				return this._CheckWorkstationBed;
			}
			set {
			    this._CheckWorkstationBed = value;
			    this.NotifyPropertyChanged("CheckWorkstationBed");
			}
		}
		
		/// <summary>
		/// Also a string, so the same holds here: no true/false values are enforced.
		/// </summary>
		private string _IsRoomDisplay;
		
		[DataMember()]
		public string IsRoomDisplay {
			get { 
				return this._IsRoomDisplay;
			}
			set {
			    this._IsRoomDisplay = value;
			    this.NotifyPropertyChanged("IsRoomDisplay");
			}
		}
		
		/// <summary>
		/// Holds the enum value 0 when it is never set.
		/// </summary>
		private PatientLookupMethod _PatientLookupMethod;
		
		[DataMember()]
		public PatientLookupMethod PatientLookupMethod {
			get { 
				return this._PatientLookupMethod;
			}
			set {
			    this._PatientLookupMethod = value;
			    this.NotifyPropertyChanged("PatientLookupMethod");
			}
		}
		
		/// <summary>
		/// The array reference is stored as given; changing its elements later raises no
		/// notification.
		/// </summary>
		private string[] _INIParameters;
		
		[DataMember()]
		public string[] INIParameters {
			get { 
				return this._INIParameters;
			}
			set {
			    this._INIParameters = value;
			    this.NotifyPropertyChanged("INIParameters");
			}
		}
	}
}
