/*
 * Patient-scoped request with two string filters, ShowProcs and MinResultStatus. MinResultStatus
 * repeats the member of the same name on GetLabResultsRequest, and each setter raises a change
 * notification.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetProceduresRequest : ECFPatientRequest, INotifyPropertyChanged
	{
		public GetProceduresRequest()
		{
		}

		private string _ShowProcs;
		[DataMember]
		public string ShowProcs
		{
			get
			{
				return this._ShowProcs;
			}
			set
			{
				this._ShowProcs = value;
				NotifyPropertyChanged("ShowProcs");
			}
		}

		private string _MinResultStatus;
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
