/*
 * Request and response pair for nurse station settings. The request adds nothing to ECFRequest.
 * The response carries department, refresh, provider team, list, font and row-height settings
 * through properties that raise change notifications, plus watch, index card and override members
 * declared as auto-properties that raise none. Report, nested in the response, is the element type
 * of IndexCards and defines equality by ID alone.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetNurseStationSettingsRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetNurseStationSettingsRequest()
		{
		}
	}

	[DataContract]
	public class GetNurseStationSettingsResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetNurseStationSettingsResponse()
		{
		}

		#region private fields
		private string _DepartmentID;
		/// <summary>
		/// Refresh, InitialListType and MinimumRowHeight are ints that default to 0; nothing here
		/// checks their range.
		/// </summary>
		private int _Refresh;
		private string[] _ProviderTeamIDs;
		private int _InitialListType;
		private string _FontSizeCategory;
		private int _MinimumRowHeight;
		private MyList[] _DefaultLists;
		#endregion //private fields

		#region Properties
		[DataMember]
		public string DepartmentID
		{
			get
			{
				return this._DepartmentID;
			}
			set
			{
				this._DepartmentID = value;
				NotifyPropertyChanged("DepartmentID");
			}
		}

		[DataMember]
		public int Refresh
		{
			get
			{
				return this._Refresh;
			}
			set
			{
				this._Refresh = value;
				NotifyPropertyChanged("Refresh");
			}
		}
		
		[DataMember]
		public string[] ProviderTeamIDs
		{
			get
			{
				return this._ProviderTeamIDs;
			}
			set
			{
				this._ProviderTeamIDs = value;
				NotifyPropertyChanged("ProviderTeamIDs");
			}
		}

		[DataMember]
		public int InitialListType
		{
			get
			{
				return this._InitialListType;
			}
			set
			{
				this._InitialListType = value;
				NotifyPropertyChanged("InitialListType");
			}
		}

		[DataMember]
		public string FontSizeCategory
		{
			get
			{
				return this._FontSizeCategory;
			}
			set
			{
				this._FontSizeCategory = value;
				NotifyPropertyChanged("FontSizeCategory");
			}
		}

		[DataMember]
		public int MinimumRowHeight
		{
			get
			{
				return this._MinimumRowHeight;
			}
			set
			{
				this._MinimumRowHeight = value;
				NotifyPropertyChanged("MinimumRowHeight");
			}
		}

		[DataMember]
		public MyList[] DefaultLists
		{
			get
			{
				return this._DefaultLists;
			}
			set
			{
				this._DefaultLists = value;
				NotifyPropertyChanged("DefaultLists");
			}
		}

		/// <summary>
		/// Auto-properties are still DataMembers and serialize like the others, but a binding on
		/// them will not refresh when they change.
		/// </summary>
		[DataMember]
		public int WatchColumns
		{
			get;
			set;
		}

		[DataMember]
		public Report[] IndexCards
		{
			get;
			set;
		}

		[DataMember]
		public string[] OverrideRules
		{
			get;
			set;
		}

		[DataMember]
		public string[] OverrideIndexCards
		{
			get;
			set;
		}

		[DataMember]
		public double WatchPatientsHeight
		{
			get;
			set;
		}

		[DataContract]
		public class Report : IEquatable<Report>
		{
			/// <summary>
			/// XORs the ID hash with the Name hash, using 0 for a null Name; ID must be non-null,
			/// or this throws NullReferenceException.
			/// </summary>
			public override int GetHashCode()
			{
				return this.ID.GetHashCode() ^ (this.Name == null ? 0 : this.Name.GetHashCode());
			}

			/// <summary>
			/// Non-null reports are equal when their IDs match by string equality, whatever their
			/// names; a null argument goes to object.Equals, which returns false.
			/// </summary>
			public bool Equals(Report other)
			{
				if (other != null)
				{
					return other.ID == this.ID;
				}
				else
				{
					return base.Equals(other);
				}
			}

			[DataMember]
			public string ID
			{
				get;
				set;
			}

			[DataMember]
			public string Name
			{
				get;
				set;
			}
		}
		#endregion //Properties

	}
}
