using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Factories
{
	using System;
	using Epic.Clinical.ICU.ICUMonitor.Logging;

	/// <Synopsis>
	/// This class will provide builder like access to the functionality embedded in the LaunchedFromHyperspace implementation.
	/// </Synopsis>
	internal interface ILaunchedFromHyperspaceFactory
	{
		/// <summary>
		/// 
		/// </summary>
		bool IsInitialized { get; }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="appFunctions"></param>
		void Initialize(IAppFunctions appFunctions, IMessageEncryptionAdapter messageEncryptionAdapter);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="processMessage"></param>
		/// <returns></returns>
		IWindowsMessagingAdapter GetWindowsMessagingAdapter(Action<HyperspaceMessagingManager.MessageIDs, string> processMessage);
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		IServicesAdapter GetServicesAdapter();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="initializeForSending"></param>
		/// <returns></returns>
		IMessageHandler GetClientComponentMessageHandler(Action<int> initializeForSending);
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		IMessageHandler GetHyperspaceMessageHandler();
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		IMessageEncryption GetMessageEncryption();
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		IMessageParser GetMessageParser();
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		IMessageProcessor GetMessageProcessor();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="messageID"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		IMessage GetClientMessage(HyperspaceMessagingManager.MessageIDs messageID, string message);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="messageID"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		IMessage GetHyperspaceMessage(HyperspaceMessagingManager.MessageIDs messageID, string message);
    }
}
