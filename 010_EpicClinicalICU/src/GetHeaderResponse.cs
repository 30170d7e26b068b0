/*
 * Holds the header columns and six color strings returned for display. Merge copies only
 * HeaderColumn from the incoming response. The RD color properties keep the values already held on
 * this instance, because Merge never touches them.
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
	public class GetHeaderResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable {
		public GetHeaderResponse() {
		}
		
		/// <summary>
		/// Does nothing; HeaderColumn keeps its incoming order.
		/// </summary>
		public void Sort() {
		}
		
		/// <summary>
		/// Replaced outright by Merge, with no item-level merge and no append flag.
		/// </summary>
		private ObservableCollection<HeaderColumnObject> _HeaderColumn;
		
		[DataMember()]
		public ObservableCollection<HeaderColumnObject> HeaderColumn {
			get { 
				return this._HeaderColumn;
			}
			set {
			    this._HeaderColumn = value;
			    this.NotifyPropertyChanged("HeaderColumn");
			}
		}
		
		/// <summary>
		/// Colors are plain strings whose format is not checked here. A color sent in a later
		/// response is not applied by Merge.
		/// </summary>
		private string _rdBackgroundColorCenter;
		
		[DataMember()]
		public string RDBackgroundColorCenter {
			get { 
				return this._rdBackgroundColorCenter;
			}
			set {
			    this._rdBackgroundColorCenter = value;
			    this.NotifyPropertyChanged("RDBackgroundColorCenter");
			}
		}
		
		private string _rdBackgroundColorEdge;
		
		[DataMember()]
		public string RDBackgroundColorEdge {
			get { 
				return this._rdBackgroundColorEdge;
			}
			set {
			    this._rdBackgroundColorEdge = value;
			    this.NotifyPropertyChanged("RDBackgroundColorEdge");
			}
		}
		
		private string _rdEpicTitleBannerColor;
		
		[DataMember()]
		public string RDEpicTitleBannerColor {
			get { 
				return this._rdEpicTitleBannerColor;
			}
			set {
			    this._rdEpicTitleBannerColor = value;
			    this.NotifyPropertyChanged("RDEpicTitleBannerColor");
			}
		}
		
		private string _rdIconBannerColor;
		
		[DataMember()]
		public string RDIconBannerColor {
			get { 
				return this._rdIconBannerColor;
			}
			set {
			    this._rdIconBannerColor = value;
			    this.NotifyPropertyChanged("RDIconBannerColor");
			}
		}
		
		private string _rdTextColor;
		
		[DataMember()]
		public string RDTextColor {
			get { 
				return this._rdTextColor;
			}
			set {
			    this._rdTextColor = value;
			    this.NotifyPropertyChanged("RDTextColor");
			}
		}
		
		private string _rdHighlightBackColor;
		
		[DataMember()]
		public string RDHighlightBackColor {
			get { 
				return this._rdHighlightBackColor;
			}
			set {
			    this._rdHighlightBackColor = value;
			    this.NotifyPropertyChanged("RDHighlightBackColor");
			}
		}
		
		/// <summary>
		/// Returns false on every path; input of another type is ignored.
		/// </summary>
		public bool Merge(object o) {
			GetHeaderResponse r = o as GetHeaderResponse;
			
			if(r == null) {
				return false;
			}
			
			// Plain reference assignment: a null incoming HeaderColumn clears the held one.
			this.HeaderColumn = r.HeaderColumn;
			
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
