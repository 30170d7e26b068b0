/*
 * Carries the filter settings a client sends when asking for a patient's medications: a load
 * instant, class and grouper strings, a grouper filter level, categories and four Include flags.
 * Each value lives in a private field and is exposed as a [DataMember] property, so data-contract
 * serialization sends it. Every setter stores the value and then raises NotifyPropertyChanged with
 * the property name, even when the new value equals the old one.
 */
namespace Epic.Clinical.ICU {
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	
	[DataContract]
	public class GetActiveMedicationsRequest : ECFPatientRequest, INotifyPropertyChanged {
		public GetActiveMedicationsRequest() {
		}

		/// <summary>
		/// Defaults to DateTime.MinValue until set. GetActiveMedicationsResponse treats MinValue as
		/// "no instant" when it builds parameters for the next request.
		/// </summary>
		private System.DateTime _MedicationLoadInstant;
		
		[DataMember()]
		public System.DateTime MedicationLoadInstant {
			get { 
				return this._MedicationLoadInstant;
			}
			set {
			    this._MedicationLoadInstant = value;
			    // The string passed to NotifyPropertyChanged must match the property name exactly;
			    // a mismatch notifies a different binding, or none at all.
			    this.NotifyPropertyChanged("MedicationLoadInstant");
			}
		}
		
		private string _PharmClass;
		
		[DataMember()]
		public string PharmClass {
			get { 
				return this._PharmClass;
			}
			set {
			    this._PharmClass = value;
			    this.NotifyPropertyChanged("PharmClass");
			}
		}
		
		private string _PharmSubClass;
		
		[DataMember()]
		public string PharmSubClass {
			get { 
				return this._PharmSubClass;
			}
			set {
			    this._PharmSubClass = value;
			    this.NotifyPropertyChanged("PharmSubClass");
			}
		}
		
		private string _TherapeuticClass;
		
		[DataMember()]
		public string TherapeuticClass {
			get { 
				return this._TherapeuticClass;
			}
			set {
			    this._TherapeuticClass = value;
			    this.NotifyPropertyChanged("TherapeuticClass");
			}
		}
		
		/// <summary>
		/// A plain string; any list format inside it is not parsed here and is passed through
		/// unchanged.
		/// </summary>
		private string _MedicationGroupers;
		
		[DataMember()]
		public string MedicationGroupers {
			get { 
				return this._MedicationGroupers;
			}
			set {
			    this._MedicationGroupers = value;
			    this.NotifyPropertyChanged("MedicationGroupers");
			}
		}
		
		/// <summary>
		/// Defaults to false, and nothing in this class ties it to MedicationGroupers being set.
		/// </summary>
		private bool _IsExcludeGrouper;
		
		[DataMember()]
		public bool IsExcludeGrouper {
			get { 
				return this._IsExcludeGrouper;
			}
			set {
			    this._IsExcludeGrouper = value;
			    this.NotifyPropertyChanged("IsExcludeGrouper");
			}
		}
		
		/// <summary>
		/// An int with no range check, so 0 is sent if it is never set.
		/// </summary>
		private int _GrouperFilterLevel;
		
		[DataMember()]
		public int GrouperFilterLevel {
			get { 
				return this._GrouperFilterLevel;
			}
			set {
			    this._GrouperFilterLevel = value;
			    this.NotifyPropertyChanged("GrouperFilterLevel");
			}
		}
		
		private string _MedicationCategories;
		
		[DataMember()]
		public string MedicationCategories {
			get { 
				return this._MedicationCategories;
			}
			set {
			    this._MedicationCategories = value;
			    this.NotifyPropertyChanged("MedicationCategories");
			}
		}
		
		/// <summary>
		/// All four Include flags default to false and the constructor sets none of them, so a
		/// caller must set each one it wants.
		/// </summary>
		private bool _IncludeCompleted;
		
		[DataMember()]
		public bool IncludeCompleted {
			get { 
				return this._IncludeCompleted;
			}
			set {
			    this._IncludeCompleted = value;
			    this.NotifyPropertyChanged("IncludeCompleted");
			}
		}
		
		private bool _IncludeExpired;
		
		[DataMember()]
		public bool IncludeExpired {
			get { 
				return this._IncludeExpired;
			}
			set {
			    this._IncludeExpired = value;
			    this.NotifyPropertyChanged("IncludeExpired");
			}
		}
		
		private bool _IncludeDiscontinued;
		
		[DataMember()]
		public bool IncludeDiscontinued {
			get { 
				return this._IncludeDiscontinued;
			}
			set {
			    this._IncludeDiscontinued = value;
			    this.NotifyPropertyChanged("IncludeDiscontinued");
			}
		}
		
		private bool _IncludeActive;
		
		[DataMember()]
		public bool IncludeActive {
			get { 
				return this._IncludeActive;
			}
			set {
			    this._IncludeActive = value;
			    this.NotifyPropertyChanged("IncludeActive");
			}
		}
	}
}
