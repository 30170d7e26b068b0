/*
 * Holds a patient's medication list and folds later responses into it. Merge passes the incoming
 * Medications, MedicationsAppend flag and MedicationsClear instant to the inherited
 * MergeCollection. It then copies the incoming MedicationLoadInstant and calls UpdateIsOnMARHold
 * on every held medication. BuildExtraParamsForNextRequest turns the stored load instant into a
 * key/value pair, so the instant taken in by a merge is what the next request carries.
 */
namespace Epic.Clinical.ICU {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Windows;

	using Epic.Clinical.ICU.ICUMonitor.Utilities;
	using DorroRio;
	using DorroRio.Security;
	using System.Runtime.Remoting;
	using System.ComponentModel.Design;
	
	[DataContract()]
	[WorkflowTypeTag(WorkflowType.ICUMonitor)]
	public class GetActiveMedicationsResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable {
		public GetActiveMedicationsResponse() {
		}
		
		/// <summary>
		/// Does nothing, so the medications keep the order the merge leaves them in.
		/// </summary>
		public void Sort() {
		}
		
		private System.DateTime _MedicationLoadInstant;
		
		[DataMember()]
		public System.DateTime MedicationLoadInstant {
			get { 
				return this._MedicationLoadInstant;
			}
			set {
			    this._MedicationLoadInstant = value;
			    this.NotifyPropertyChanged("MedicationLoadInstant");
			}
		}
		
		/// <summary>
		/// Returns null, not an empty list, when no instant is held. A fresh response whose
		/// MedicationLoadInstant is still DateTime.MinValue yields null. One that holds an instant
		/// yields a single pair keyed "MedicationLoadInstant", whose value is the instant's
		/// ToString() in the current culture.
		/// </summary>
		public override List<KeyValuePair<string, string>> BuildExtraParamsForNextRequest() {
			if (this.MedicationLoadInstant != DateTime.MinValue) {
				return new List<KeyValuePair<string, string>>(new KeyValuePair<string, string>[] {
						new KeyValuePair<string, string>("MedicationLoadInstant", this.MedicationLoadInstant.ToString())
				});
			}
			return null;
		}
		
		private ObservableCollection<MedicationObject> _Medications;
		
		[DataMember()]
		public ObservableCollection<MedicationObject> Medications {
			get { 
				return this._Medications;
			}
			set {
			    this._Medications = value;
			    this.NotifyPropertyChanged("Medications");
			}
		}
		
		private bool _MedicationsAppend;
		
		[DataMember()]
		public bool MedicationsAppend {
			get { 
				return this._MedicationsAppend;
			}
			set {
			    this._MedicationsAppend = value;
			    this.NotifyPropertyChanged("MedicationsAppend");
			}
		}
		
		/// <summary>
		/// Typed as DateTime rather than bool, and handed to MergeCollection next to
		/// MedicationsAppend.
		/// </summary>
		private System.DateTime _MedicationsClear;
		
		[DataMember()]
		public System.DateTime MedicationsClear {
			get { 
				return this._MedicationsClear;
			}
			set {
			    this._MedicationsClear = value;
			    this.NotifyPropertyChanged("MedicationsClear");
			}
		}
		
		/// <summary>
		/// Returns false on every path, including after a merge, so the result never signals a
		/// change. Input of any other type is ignored.
		/// </summary>
		public bool Merge(object o) {
			GetActiveMedicationsResponse r = o as GetActiveMedicationsResponse;
			
			if(r == null) {
				return false;
			}
			
			this.MergeCollection(r.MedicationsAppend, r.MedicationsClear, false, this.Medications, r.Medications);
			
			// The guard avoids a change notification when the instant is unchanged, because the
			// setter notifies unconditionally.
			if (this.MedicationLoadInstant != r.MedicationLoadInstant) {
				this.MedicationLoadInstant = r.MedicationLoadInstant;
			}
			
			// Recomputed for every medication, including unchanged ones, because a merge may have
			// replaced or added items. Skipped if Medications is still null after the merge.
			if (this.Medications != null) {
				foreach(var med in this.Medications) {
					med.UpdateIsOnMARHold();
				}
			}
			
			return false;
		}
		
		#region IComparable Members

		/// <summary>
		/// Implements the CompareTo method
		/// </summary>
		/// <param name="obj">The object to compare to</param>
		/// <returns>0 if equal, otherwise non-zero</returns>
		public int CompareTo(object obj) {
			// Always return 0, because this is simply to merge into a single object.
			return 0;
		}
		
		#endregion
	}
}
