/*
 * Response holding lab ComponentObject items, an append flag and a list of ORD strings to clear.
 * Sort asks each component to sort itself. Merge first strips the listed ORDs from the components
 * already held, then adopts the incoming append flag, and then merges the incoming components
 * through MergeCollection.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[WorkflowTypeTag(WorkflowType.MonitorNative)]
	[DataContract]
	public class GetLabResultsResponse : ECFResponse, INotifyPropertyChanged, IMerge, IComparable
	{
		public GetLabResultsResponse()
		{
		}

		#region DataMembers

		bool _ComponentsAppend;
		ObservableCollection<ComponentObject> _Components;
		List<string> _ORDsToClear;

		#endregion

		public void Sort()
		{
			// Components must be non-null here; a null list throws when the foreach starts.
			foreach (ComponentObject component in Components)
			{
				component.Sort();
			}
		}

		#region DataMemberProperties
		[DataMember]
		public bool ComponentsAppend
		{
			get
			{
				return this._ComponentsAppend;
			}
			set
			{
				this._ComponentsAppend = value;
				NotifyPropertyChanged("ComponentsAppend");
			}
		}

		[DataMember]
		public ObservableCollection<ComponentObject> Components
		{
			get
			{
				return this._Components;
			}
			set
			{
				this._Components = value;
				NotifyPropertyChanged("Components");
			}
		}

		[DataMember]
		public List<string> ORDsToClear
		{
			get
			{
				return this._ORDsToClear;
			}
			set
			{
				this._ORDsToClear = value;
				NotifyPropertyChanged("ORDsToClear");
			}
		}

		#endregion

		public bool Merge(object o)
		{
			GetLabResultsResponse temp = o as GetLabResultsResponse;

			if( temp == null )
			{
				return false;
			}

			// Both the null check and the count check guard the loop, so an absent or empty
			// ORDsToClear leaves every existing component untouched.
			if( temp.ORDsToClear != null && temp.ORDsToClear.Count > 0 )
			{
				// Only components already in this response are stripped; components added by the
				// merge below are not passed to RemoveORDs.
				foreach (ComponentObject comp in Components)
				{
					comp.RemoveORDs(temp.ORDsToClear);
				}
			}

			// Comparing first avoids raising a ComponentsAppend change notification when the flag
			// already matches.
			if( ComponentsAppend != temp.ComponentsAppend )
			{
				ComponentsAppend = temp.ComponentsAppend;
			}

			this.MergeCollection(temp.ComponentsAppend, false, Components, temp.Components);

			return false;

		}

		public int CompareTo(object obj)
		{

			return 0;

		}
	}
}
