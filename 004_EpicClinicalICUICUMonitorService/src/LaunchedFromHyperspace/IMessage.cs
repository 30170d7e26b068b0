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
	}
}
