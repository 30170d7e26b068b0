namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
	using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace;

	/// <Synopsis>
	/// This class will provide access to EpicMonitors methods of interest to the WindowsMessagingManager 
	/// </Synopsis>
	internal interface IWindowsMessagingAdapter
	{
		/// <summary>
		/// 
		/// </summary>
		bool IsInitializedForSending { get; }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="handle"></param>
		void InitializeForSending(int handle);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="handle"></param>
		void SendLaunchFailure(int handle);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="messageID"></param>
		/// <param name="message"></param>
		void SendMessageWithIDToClient(HyperspaceMessagingManager.MessageIDs messageID, string message);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="messageID"></param>
		/// <param name="message"></param>
		void SendMessageWithIDToHyperspace(HyperspaceMessagingManager.MessageIDs messageID, string message);
	}
}
