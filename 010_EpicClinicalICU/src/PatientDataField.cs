/*
 * Holds the settings of one summary row field as strings and string arrays, serialized as a data
 * contract and reporting changes through INotifyPropertyChanged. Each property keeps a private
 * backing field, and its setter stores the value and then calls NotifyPropertyChanged, which this
 * class does not declare, with the property's own name. No property validates, parses or converts
 * what it receives, so widths, costs and formats stay plain strings until a reader interprets
 * them. Instances share no state and need no particular order of calls.
 */
using System;
using System.Runtime.Serialization;
using DorroRio;

namespace Epic.Clinical.ICU
{
	/// <summary>
	/// Summary Row information
	/// </summary>
	[DataContract]
	public class PatientDataField : ECFObject, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Every property follows this pattern: the field holds the value, and the public property
		/// carries the DataMember attribute. The serializer therefore reads and writes through the
		/// property, so deserializing also runs each setter and its notification.
		/// </summary>
		private string _Name;
		[DataMember]
		public string Name
		{
			get { return _Name; }
			// The setter does not compare the old and new values, so assigning the same value
			// again still raises a notification. The string passed must match the property name
			// exactly, or listeners watching that property will miss the change.
			set { _Name = value; NotifyPropertyChanged("Name"); }
		}

		private string _ID;
		[DataMember]
		public string ID
		{
			get { return _ID; }
			set { _ID = value; NotifyPropertyChanged("ID"); }
		}

		private string _Width;
		[DataMember]
		public string Width
		{
			// Width is kept as text, and no unit or numeric form is enforced here, so a value such
			// as "120" is stored exactly as given.
			get { return _Width; }
			set { _Width = value; NotifyPropertyChanged("Width"); }
		}

		private string _groupName;
		[DataMember]
		public string GroupName
		{
			get { return _groupName; }
			set { _groupName = value; NotifyPropertyChanged("GroupName"); }
		}

		private string _BlockID;
		[DataMember]
		public string BlockID
		{
			get { return _BlockID; }
			set { _BlockID = value; NotifyPropertyChanged("BlockID"); }
		}

		private string _Type;
		[DataMember]
		public string Type
		{
			get { return _Type; }
			set { _Type = value; NotifyPropertyChanged("Type"); }
		}

        private string _Cost;
        [DataMember]
        public string Cost
        {
            // Cost is also a string, so it is neither rounded nor checked. An empty or null value
            // is stored unchanged.
            get { return _Cost; }
            set { _Cost = value; NotifyPropertyChanged("Cost"); }
        }

        private string _INI;
		[DataMember]
		public string INI
		{
			get { return _INI; }
			set { _INI = value; NotifyPropertyChanged("INI"); }
		}

		private string _LPPkey;
		[DataMember]
		public string LPPkey
		{
			get { return _LPPkey; }
			set { _LPPkey = value; NotifyPropertyChanged("LPPkey"); }
		}

		private string _LPPtxt;
		[DataMember]
		public string LPPtxt
		{
			get { return _LPPtxt; }
			set { _LPPtxt = value; NotifyPropertyChanged("LPPtxt"); }
		}

		private string _LPPttp;
		[DataMember]
		public string LPPttp
		{
			get { return _LPPttp; }
			set { _LPPttp = value; NotifyPropertyChanged("LPPttp"); }
		}

		private string _Item;
		[DataMember]
		public string Item
		{
			get { return _Item; }
			set { _Item = value; NotifyPropertyChanged("Item"); }
		}

		private string _NoLatestContact;
		[DataMember]
		public string NoLatestContact
		{
			get { return _NoLatestContact; }
			set { _NoLatestContact = value; NotifyPropertyChanged("NoLatestContact"); }
		}

		private string _Activity;
		[DataMember]
		public string Activity
		{
			get { return _Activity; }
			set { _Activity = value; NotifyPropertyChanged("Activity"); }
		}

		private string _ActivityParams;
		[DataMember]
		public string ActivityParams
		{
			get { return _ActivityParams; }
			set { _ActivityParams = value; NotifyPropertyChanged("ActivityParams"); }
		}

		private string _ActivityOptions;
		[DataMember]
		public string ActivityOptions
		{
			get { return _ActivityOptions; }
			set { _ActivityOptions = value; NotifyPropertyChanged("ActivityOptions"); }
		}

		private string _ActivityControlProgID;
		[DataMember]
		public string ActivityControlProgID
		{
			get { return _ActivityControlProgID; }
			set { _ActivityControlProgID = value; NotifyPropertyChanged("ActivityControlProgID"); }
		}

		private string _ActivityControlParams;
		[DataMember]
		public string ActivityControlParams
		{
			get { return _ActivityControlParams; }
			set { _ActivityControlParams = value; NotifyPropertyChanged("ActivityControlParams"); }
		}

		/// <summary>
		/// The setter stores the caller's array reference without copying it.
		/// </summary>
		private string[] _AvailableApplications;
		[DataMember]
		public string[] AvailableApplications
		{
			get { return _AvailableApplications; }
			// A notification is raised only when a whole new array is assigned. Changing an
			// element inside the existing array raises no event.
			set { _AvailableApplications = value; NotifyPropertyChanged("AvailableApplications"); }
		}

		private string _LPPimg;
		[DataMember]
		public string LPPimg
		{
			get { return _LPPimg; }
			set { _LPPimg = value; NotifyPropertyChanged("LPPimg"); }
		}

		private string _ServiceIdentifier;
		[DataMember]
		public string ServiceIdentifier
		{
			get { return _ServiceIdentifier; }
			set { _ServiceIdentifier = value; NotifyPropertyChanged("ServiceIdentifier"); }
		}

		private string _ServiceParameters;
		[DataMember]
		public string ServiceParameters
		{
			get { return _ServiceParameters; }
			set { _ServiceParameters = value; NotifyPropertyChanged("ServiceParameters"); }
		}
		
		private string _DateFormat;
		[DataMember]
		public string DateFormat
		{
			// The format text is stored but never applied here. A malformed pattern only fails
			// when some other code uses it to format a date.
			get { return _DateFormat; }
			set { _DateFormat = value; NotifyPropertyChanged("DateFormat"); }
		}
		
		private string _TimeFormat;
		[DataMember]
		public string TimeFormat
		{
			get { return _TimeFormat; }
			set { _TimeFormat = value; NotifyPropertyChanged("TimeFormat"); }
		}

		private string _VisualizationTooltipID;
		[DataMember]
		public string VisualizationTooltipID
		{
			get { return _VisualizationTooltipID; }
			set { _VisualizationTooltipID = value; NotifyPropertyChanged("VisualizationTooltipID"); }
		}

		/// <summary>
		/// ConditionalIcons behaves like AvailableApplications: the array is shared by reference,
		/// and only reassigning the property raises a notification.
		/// </summary>
		private string[] _ConditionalIcons;
        [DataMember]
        public string[] ConditionalIcons
        {
            get { return _ConditionalIcons; }
            set { _ConditionalIcons = value; NotifyPropertyChanged("ConditionalIcons"); }
        }
    }
}
