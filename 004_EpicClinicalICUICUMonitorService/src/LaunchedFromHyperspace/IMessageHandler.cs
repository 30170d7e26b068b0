namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This interface will provide access to methods to handle all the messages sent during the 
	/// communication between epic monitor and clinical manager.
	/// </Synopsis>
	internal interface IMessageHandler
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="message"></param>
		void HandleMessage(IMessage message);
	}
}
