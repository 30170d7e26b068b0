/*
 * Request and response pair for serial port settings. The request adds no members to ECFRequest,
 * and the response reports a connected flag plus port, baud rate, parity, data bits and stop bits.
 * All five settings are strings, so a caller handing them to a serial port API must parse them
 * first, and bad text shows up only at that point.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	[DataContract]
	public class GetPortSettingsRequest : ECFRequest, INotifyPropertyChanged
	{
		public GetPortSettingsRequest()
		{
		}
	}

	[DataContract]
	public class GetPortSettingsResponse : ECFResponse, INotifyPropertyChanged
	{
		public GetPortSettingsResponse()
		{
		}
		
		/// <summary>
		/// Connected defaults to false, so a response whose sender never sets it reports false.
		/// </summary>
		private bool _Connected;
		private string _Port;
		private string _BaudRate;
		private string _Parity;
		private string _DataBits;
		private string _StopBits;

		#region Properties

		[DataMember]
		public bool Connected
		{
			get
			{
				return this._Connected;
			}
			set
			{
				this._Connected = value;
				NotifyPropertyChanged("Connected");
			}
		}

		[DataMember]
		public string Port
		{
			get
			{
				return this._Port;
			}
			set
			{
				this._Port = value;
				NotifyPropertyChanged("Port");
			}
		}

		[DataMember]
		public string BaudRate
		{
			get
			{
				return this._BaudRate;
			}
			set
			{
				this._BaudRate = value;
				NotifyPropertyChanged("BaudRate");
			}
		}
		
		[DataMember]
		public string Parity
		{
			get
			{
				return this._Parity;
			}
			set
			{
				this._Parity = value;
				NotifyPropertyChanged("Parity");
			}
		}
		
		[DataMember]
		public string DataBits
		{
			get
			{
				return this._DataBits;
			}
			set
			{
				this._DataBits = value;
				NotifyPropertyChanged("DataBits");
			}
		}
		
		[DataMember]
		public string StopBits
		{
			get
			{
				return this._StopBits;
			}
			set
			{
				this._StopBits = value;
				NotifyPropertyChanged("StopBits");
			}
		}

		#endregion
	}
}
