/*
 * Holds the blood product entries and blood group entries returned for a patient, with one append
 * flag per collection and a GroupsCount value. Merge copies GroupsCount from the incoming
 * response. It then passes each collection, with its own append flag, to the inherited
 * MergeCollection in a separate call, so the two lists merge independently of each other.
 */
namespace Epic.Clinical.ICU {
	using System;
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
	public class GetBloodProductsResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable {
		public GetBloodProductsResponse() {
		}
		
		/// <summary>
		/// Does nothing; both collections keep the order the merge leaves them in.
		/// </summary>
		public void Sort() {
		}
		
		private bool _BloodAppend;
		
		[DataMember()]
		public bool BloodAppend {
			get { 
				return this._BloodAppend;
			}
			set {
			    this._BloodAppend = value;
			    this.NotifyPropertyChanged("BloodAppend");
			}
		}
		
		/// <summary>
		/// Read only from the incoming response during Merge, and only for BloodGroups.
		/// </summary>
		private bool _BloodGroupsAppend;
		
		[DataMember()]
		public bool BloodGroupsAppend {
			get { 
				return this._BloodGroupsAppend;
			}
			set {
			    this._BloodGroupsAppend = value;
			    this.NotifyPropertyChanged("BloodGroupsAppend");
			}
		}
		
		private ObservableCollection<BloodObject> _Blood;
		
		[DataMember()]
		public ObservableCollection<BloodObject> Blood {
			get { 
				return this._Blood;
			}
			set {
			    this._Blood = value;
			    this.NotifyPropertyChanged("Blood");
			}
		}
		
		private ObservableCollection<BloodGroupObject> _BloodGroups;
		
		[DataMember()]
		public ObservableCollection<BloodGroupObject> BloodGroups {
			get { 
				return this._BloodGroups;
			}
			set {
			    this._BloodGroups = value;
			    this.NotifyPropertyChanged("BloodGroups");
			}
		}
		
		/// <summary>
		/// Taken from the server rather than computed from BloodGroups, so it can differ from
		/// BloodGroups.Count.
		/// </summary>
		private int _GroupsCount;
		
		[DataMember()]
		public int GroupsCount {
			get { 
				return this._GroupsCount;
			}
			set {
			    this._GroupsCount = value;
			    this.NotifyPropertyChanged("GroupsCount");
			}
		}
		
		/// <summary>
		/// Returns false on every path; a response of another type is ignored.
		/// </summary>
		public bool Merge(object o) {
			GetBloodProductsResponse r = o as GetBloodProductsResponse;
			
			if(r == null) {
				return false;
			}
			
			// Compared first so that an unchanged count raises no notification.
			if (this.GroupsCount != r.GroupsCount) {
				this.GroupsCount = r.GroupsCount;
			}
			
			// Uses the four-argument MergeCollection, without the clear instant that the
			// medications response passes.
			this.MergeCollection(r.BloodAppend, false, this.Blood, r.Blood);
			this.MergeCollection(r.BloodGroupsAppend, false, this.BloodGroups, r.BloodGroups);
			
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
