/*
 * Holds intake/output results: a decimals count, two weight-total flags, shift totals,
 * per-category data keyed by string, and IOTotals. Merge updates each scalar only when it differs
 * and hands ShiftTotals to the inherited MergeCollection. It replaces IOTotals outright, and it
 * either replaces Categories or merges it key by key, depending on the incoming CategoriesAppend
 * flag.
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
	public class GetIOTotalsResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable {
		public GetIOTotalsResponse() {
		}
		
		public void Sort() {
		}
		
		/// <summary>
		/// Copied from each merged response; no value in this class is rounded with it.
		/// </summary>
		private int _NumDecimals;
		
		[DataMember()]
		public int NumDecimals {
			get { 
				return this._NumDecimals;
			}
			set {
			    this._NumDecimals = value;
			    this.NotifyPropertyChanged("NumDecimals");
			}
		}
		
		private bool _ShiftTotalsAppend;
		
		[DataMember()]
		public bool ShiftTotalsAppend {
			get { 
				return this._ShiftTotalsAppend;
			}
			set {
			    this._ShiftTotalsAppend = value;
			    this.NotifyPropertyChanged("ShiftTotalsAppend");
			}
		}
		
		private bool _CategoriesAppend;
		
		[DataMember()]
		public bool CategoriesAppend {
			get { 
				return this._CategoriesAppend;
			}
			set {
			    this._CategoriesAppend = value;
			    this.NotifyPropertyChanged("CategoriesAppend");
			}
		}
		
		private bool _ShowIntakeWeightTotals;
		
		[DataMember()]
		public bool ShowIntakeWeightTotals {
			get { 
				return this._ShowIntakeWeightTotals;
			}
			set {
			    this._ShowIntakeWeightTotals = value;
			    this.NotifyPropertyChanged("ShowIntakeWeightTotals");
			}
		}
		
		private bool _ShowOutputWeightTotals;
		
		[DataMember()]
		public bool ShowOutputWeightTotals {
			get { 
				return this._ShowOutputWeightTotals;
			}
			set {
			    this._ShowOutputWeightTotals = value;
			    this.NotifyPropertyChanged("ShowOutputWeightTotals");
			}
		}
		
		private ObservableCollection<IOShiftTotalsObject> _ShiftTotals;
		
		[DataMember()]
		public ObservableCollection<IOShiftTotalsObject> ShiftTotals {
			get { 
				return this._ShiftTotals;
			}
			set {
			    this._ShiftTotals = value;
			    this.NotifyPropertyChanged("ShiftTotals");
			}
		}
		
		/// <summary>
		/// A Dictionary, not an ObservableCollection, so keys added or merged in Merge raise no
		/// change event. Only replacing the whole dictionary notifies, through the setter.
		/// </summary>
		private Dictionary<string, IOCategories> _Categories;
		
		[DataMember()]
		public Dictionary<string, IOCategories> Categories {
			get { 
				return this._Categories;
			}
			set {
			    this._Categories = value;
			    this.NotifyPropertyChanged("Categories");
			}
		}
		
		private ObservableCollection<IOTotals> _ioTotals;
		
		[DataMember()]
		public ObservableCollection<IOTotals> IOTotals {
			get { 
				return this._ioTotals;
			}
			set {
			    this._ioTotals = value;
			    this.NotifyPropertyChanged("IOTotals");
			}
		}
		
		public bool Merge(object o) {
			GetIOTotalsResponse r = o as GetIOTotalsResponse;
			
			if(r == null) {
				return false;
			}
			
			// Each scalar is compared first so that an unchanged value raises no notification.
			if (this.NumDecimals != r.NumDecimals) {
				this.NumDecimals = r.NumDecimals;
			}
			
			if (this.ShowIntakeWeightTotals != r.ShowIntakeWeightTotals) {
				this.ShowIntakeWeightTotals = r.ShowIntakeWeightTotals;
			}
			
			if (this.ShowOutputWeightTotals != r.ShowOutputWeightTotals) {
				this.ShowOutputWeightTotals = r.ShowOutputWeightTotals;
			}
			
			this.MergeCollection(r.ShiftTotalsAppend, false, this.ShiftTotals, r.ShiftTotals);
			
			// Unlike ShiftTotals, IOTotals has no append flag and is replaced on every merge, even
			// by null.
			this.IOTotals = r.IOTotals;
			
			// The replace path runs when nothing is held yet or the reply is not an append. For
			// example, take a held {A} and an incoming {A2 for key A, B} with CategoriesAppend
			// true: A is merged with A2 through IOCategories.Merge and B is added. With
			// CategoriesAppend false, Categories becomes the incoming dictionary instance itself.
			if (this.Categories == null || !r.CategoriesAppend) {
				this.Categories = r.Categories;
			} else if (r.Categories != null) {
				// Append path: a null incoming dictionary adds nothing and leaves Categories as held.
				foreach (var e in r.Categories) {
					IOCategories existingCategory;
					// TryGetValue looks the key up once, without a KeyNotFoundException. The held
					// entry is updated in place, so its instance is kept.
					if (this.Categories.TryGetValue(e.Key, out existingCategory)) {
						existingCategory.Merge(e.Value);
					} else {
						// A new key takes the incoming IOCategories instance itself, which is then
						// shared with r.
						this.Categories[e.Key] = e.Value;
					}
				}
			}
			
			// Returns false on every path, whichever branch ran.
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
