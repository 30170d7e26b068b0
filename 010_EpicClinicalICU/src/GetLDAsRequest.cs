/*
 * Patient-scoped request carrying one string, LDATypes, whose setter raises a change notification
 * on every assignment, even when the value is unchanged.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetLDAsRequest : ECFPatientRequest, INotifyPropertyChanged
	{
		public GetLDAsRequest()
		{
		}

		private string _LDATypes;
		[DataMember]
		public string LDATypes
		{
			get
			{
				return this._LDATypes;
			}
			set
			{
				this._LDATypes = value;
				NotifyPropertyChanged("LDATypes");
			}
		}
	}
}
