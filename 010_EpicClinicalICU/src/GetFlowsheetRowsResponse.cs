/*
 * Holds the flowsheet rows returned for a patient. Merge folds later responses into them through
 * the inherited MergeCollection, passing along the incoming FlowsheetValuesAppend flag.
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
	public class GetFlowsheetRowsResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable {
		public GetFlowsheetRowsResponse() {
		}
		
		/// <summary>
		/// Does nothing; the rows keep the order the merge leaves them in.
		/// </summary>
		public void Sort() {
		}
		
		/// <summary>
		/// Merge reads this flag from the incoming response, not from the held one, so each reply
		/// decides how its own rows are merged.
		/// </summary>
		private bool _FlowsheetValuesAppend;
		
		[DataMember()]
		public bool FlowsheetValuesAppend {
			get { 
				return this._FlowsheetValuesAppend;
			}
			set {
			    this._FlowsheetValuesAppend = value;
			    this.NotifyPropertyChanged("FlowsheetValuesAppend");
			}
		}
		
		private ObservableCollection<FlowsheetRow> _FlowsheetValues;
		
		[DataMember()]
		public ObservableCollection<FlowsheetRow> FlowsheetValues {
			get { 
				return this._FlowsheetValues;
			}
			set {
			    this._FlowsheetValues = value;
			    this.NotifyPropertyChanged("FlowsheetValues");
			}
		}
		
		/// <summary>
		/// Returns false on every path; input of another type is ignored and causes no change.
		/// </summary>
		public bool Merge(object o) {
			GetFlowsheetRowsResponse r = o as GetFlowsheetRowsResponse;
			
			if(r == null) {
				return false;
			}
			
			this.MergeCollection(r.FlowsheetValuesAppend, false, this.FlowsheetValues, r.FlowsheetValues);
			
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
