/*
 * Patient-scoped request with three filter settings for lab results: a component-name string, a
 * base-name flag and a minimum result status string, each raising a change notification whenever
 * it is set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetLabResultsRequest : ECFPatientRequest, INotifyPropertyChanged
	{
		public GetLabResultsRequest()
		{
		}

		private string _ComponentNames;
		/// <summary>
		/// A bool left unset still goes out as false, since DataContractSerializer writes default
		/// values of DataMembers unless told otherwise.
		/// </summary>
		private bool _UseBaseNames;
		private string _MinResultStatus;

		[DataMember]
		public string ComponentNames
		{
			get
			{
				return this._ComponentNames;
			}
			set
			{
				this._ComponentNames = value;
				NotifyPropertyChanged("ComponentNames");
			}
		}

		[DataMember]
		public bool UseBaseNames
		{
			get
			{
				return this._UseBaseNames;
			}
			set
			{
				this._UseBaseNames = value;
				NotifyPropertyChanged("UseBaseNames");
			}
		}

		[DataMember]
		public string MinResultStatus
		{
			get
			{
				return this._MinResultStatus;
			}
			set
			{
				this._MinResultStatus = value;
				NotifyPropertyChanged("MinResultStatus");
			}
		}
	}
}
