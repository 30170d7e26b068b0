/*
 * Response holding a list of LDAObject items plus an append flag. Merge folds another
 * GetLDAsResponse's list into this one through MergeCollection, passing that incoming response's
 * LDAsAppend flag rather than this one's.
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
	public class GetLDAsResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable
	{
		public GetLDAsResponse()
		{
		}

		#region DataMembers

		bool _LDAsAppend;
		ObservableCollection<LDAObject> _LDAs;

		#endregion

		public void Sort()
		{
		}

		#region DataMemberProperties

		[DataMember]
		public bool LDAsAppend
		{
			get
			{
				return this._LDAsAppend;
			}
			set
			{
				this._LDAsAppend = value;
				NotifyPropertyChanged("LDAsAppend");
			}
		}

		[DataMember]
		public ObservableCollection<LDAObject> LDAs
		{
			get
			{
				return this._LDAs;
			}
			set
			{
				this._LDAs = value;
				NotifyPropertyChanged("LDAs");
			}
		}

		#endregion

		public bool Merge(object o)
		{
			GetLDAsResponse temp = o as GetLDAsResponse;

			// Anything that is not a GetLDAsResponse, null included, returns false here without
			// touching LDAs.
			if( temp == null )
			{
				return false;
			}

			// The second argument is false here, as in the lab-results merge, while the lab-orders
			// merge passes true.
			this.MergeCollection(temp.LDAsAppend, false, LDAs, temp.LDAs);

			return false;

		}

		public int CompareTo(object obj)
		{

			// Returns 0 for every argument, so all responses of this type compare as equal.
			return 0;

		}
	}
}
