/*
 * Request and response pair for the code narrator event log. The request adds a DocContext string
 * to the patient-scoped base, and the response adds no members to its base.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	#region GetCodeNarratorEventLog
	[DataContract]
	public class GetCodeNarratorEventLogRequest : ECFPatientRequest, INotifyPropertyChanged
	{
		public GetCodeNarratorEventLogRequest()
			: base()
		{
		}

		private string _DocContext;

		[DataMember]
		public string DocContext
		{
			get
			{
				return this._DocContext;
			}
			set
			{
				this._DocContext = value;
				NotifyPropertyChanged("DocContext");
			}
		}

	}

	[DataContract]
	public class GetCodeNarratorEventLogResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetCodeNarratorEventLogResponse()
			: base()
		{
		}
	}
	#endregion

}
