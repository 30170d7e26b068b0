/*
 * Holds the patient's cameras, speakers and workstation cameras, plus a DefaultDeviceID. Merge
 * replaces all three collections with the incoming ones by reference instead of merging items, so
 * the latest response wins, even when a collection is null. DefaultDeviceID is not copied by
 * Merge, so it keeps the value already held.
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
	[WorkflowTypeTag(WorkflowType.ICUMonitor)]
	public class GetCamerasResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable {
		public GetCamerasResponse() {
		}
		
		/// <summary>
		/// An auto-property: unlike the others it raises no change notification when set, and Merge
		/// leaves it untouched.
		/// </summary>
		[DataMember()]
		public string DefaultDeviceID {
			get;
			set;
		}
		
		/// <summary>
		/// Does nothing; the collections keep the order in which they arrive.
		/// </summary>
		public void Sort() {
		}
		
		private ObservableCollection<Camera> _PatientCameras;
		
		[DataMember()]
		public ObservableCollection<Camera> PatientCameras {
			get { 
				return this._PatientCameras;
			}
			set {
			    this._PatientCameras = value;
			    this.NotifyPropertyChanged("PatientCameras");
			}
		}
		
		private ObservableCollection<Speaker> _PatientSpeakers;
		
		[DataMember()]
		public ObservableCollection<Speaker> PatientSpeakers {
			get { 
				return this._PatientSpeakers;
			}
			set {
			    this._PatientSpeakers = value;
			    this.NotifyPropertyChanged("PatientSpeakers");
			}
		}
		
		private ObservableCollection<Camera> _WorkstationCameras;
		
		[DataMember()]
		public ObservableCollection<Camera> WorkstationCameras {
			get { 
				return this._WorkstationCameras;
			}
			set {
			    this._WorkstationCameras = value;
			    this.NotifyPropertyChanged("WorkstationCameras");
			}
		}
		
		/// <summary>
		/// Returns false on every path; input of another type is ignored.
		/// </summary>
		public bool Merge(object o) {
			GetCamerasResponse r = o as GetCamerasResponse;
			
			if(r == null) {
				return false;
			}
			
			// Plain reference assignment: a null incoming collection clears the held one, and
			// afterwards both responses share the same collection instance.
			this.PatientCameras = r.PatientCameras;
			this.WorkstationCameras = r.WorkstationCameras;
			this.PatientSpeakers = r.PatientSpeakers;
			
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
