using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This class will provide access to the message printed by the objects which implements 
	/// the IMessage
	/// </Synopsis>
	internal interface IMessage
	{
		/// <summary>
		/// 
		/// </summary>
		HyperspaceMessagingManager.MessageIDs MessageID { get; }
		/// <summary>
		/// 
		/// </summary>
		Dictionary<string, string> Data { get; }

		/// <summary>
		/// The names of the fields a message can carry in Data.
		/// </summary>
		internal static class DataFields
		{
			public const string UserID = "UserID";
			public const string Layouts = "Layouts";
			public const string ClientComponentHandle = "ClientComponentHandle";
			public const string Patient = "Patient";
			public const string UserToken = "UserToken";
			public const string DepartmentID = "DepartmentID";
		}
	}
}
