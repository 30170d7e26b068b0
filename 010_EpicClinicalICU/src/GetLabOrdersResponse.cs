/*
 * Response holding LabOrder items, an append flag and a sort string. Sort orders the list in place
 * through QuickSort, and Merge folds another GetLabOrdersResponse's list into this one with
 * MergeCollection.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[WorkflowTypeTag(WorkflowType.MonitorNative)]
	[DataContract]
	public class GetLabOrdersResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable
	{
		public GetLabOrdersResponse()
		{
		}

		#region DataMembers

		private bool _LabOrdersAppend;
		/// <summary>
		/// Carried through serialization with its own change notification; Sort does not pass it
		/// along explicitly.
		/// </summary>
		private string _LabOrdersSort;
		private ObservableCollection<LabOrder> _LabOrders;

		#endregion

		public void Sort()
		{
			this.QuickSort(LabOrders);

		}

		#region DataMemberProperties

		[DataMember]
		public bool LabOrdersAppend
		{
			get
			{
				return this._LabOrdersAppend;
			}
			set
			{
				this._LabOrdersAppend = value;
				NotifyPropertyChanged("LabOrdersAppend");
			}
		}

		[DataMember]
		public string LabOrdersSort
		{
			get
			{
				return this._LabOrdersSort;
			}
			set
			{
				this._LabOrdersSort = value;
				NotifyPropertyChanged("LabOrdersSort");
			}
		}

		[DataMember]
		public ObservableCollection<LabOrder> LabOrders
		{
			get
			{
				return this._LabOrders;
			}
			set
			{
				this._LabOrders = value;
				NotifyPropertyChanged("LabOrders");
			}
		}

		#endregion

		public bool Merge(object o)
		{
			GetLabOrdersResponse temp = o as GetLabOrdersResponse;

			// Anything but a GetLabOrdersResponse, null included, returns false and leaves
			// LabOrders unchanged.
			if( temp == null )
			{
				return false;
			}

			// Unlike the lab-results and LDA merges, the second argument here is true; the append
			// flag still comes from the incoming response.
			this.MergeCollection(temp.LabOrdersAppend, true, LabOrders, temp.LabOrders);

			return false;

		}

		public int CompareTo(object obj)
		{

			return 0;

		}
	}
}
