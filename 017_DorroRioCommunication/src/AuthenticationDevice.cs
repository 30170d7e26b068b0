using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Class containing the data of an AuthenticationDevice in the system, this is not the instance of the 
    /// device executor.
    /// </summary>
	[Serializable()]
	[DataContract()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class AuthenticationDevice
	{
		/// <summary>
		/// The Prog ID of the device
		/// </summary>
		[DataMember()]
		public string ProgID { get; internal set; }

		/// <summary>
		/// The device entry group id for the device. It is by this E0G ID that one refers
		/// to this device within the system.
		/// </summary>
		[DataMember()]
		public Int32 E0GID { get; internal set; }

		/// <summary>
		/// The value for the type of device, only available for use a SmartCard type of device.
		/// Otherwise, the value is 0.
		/// </summary>
		[DataMember()]
		public Int32 SmartCardType { get; internal set; }

		/// <summary>
		/// The day mode icon for the device, the file name for the icon is dependent on the name of the image
		/// on the server.
		/// </summary>
		[DataMember()]
		public string IconDay { get; internal set; }

		/// <summary>
		/// The night mode icon for the device, the file name for the icon is dependent on the name of the image
		/// on the server.
		/// </summary>
		[DataMember()]
		public string IconNight { get; internal set; }

		/// <summary>
		/// The Disabled state of the device
		/// </summary>
		[DataMember()]
		public bool IsDisabled { get; internal set; }

		/// <summary>
		/// Joins the fields with the 0x10 delimiter used by the auth value formats, in a fixed
		/// order: ID, ProgID, IconDay, IconNight, SmartCardType, disabled flag (1 or 0). For
		/// example, ID 5 with type 0 and enabled gives "5␐prog␐day␐night␐0␐0", where ␐ is 0x10.
		/// Readers split by position, so the order must not change.
		/// </summary>
		public String ConvertAuthDeviceToString()
		{
			return E0GID.ToString() +
				((char)16).ToString() +
				ProgID +
				((char)16).ToString() +
				IconDay +
				((char)16).ToString() +
				IconNight +
				((char)16).ToString() +
				SmartCardType.ToString() +
				((char)16).ToString() +
				(IsDisabled ? (1).ToString() : (0).ToString());
		}
	}
}
