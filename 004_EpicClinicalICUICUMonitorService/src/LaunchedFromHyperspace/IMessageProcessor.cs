using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Threading.Tasks;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This class will provide access to methods of process messages across the clinical manager</br>and epic 
	/// monitor processes.
	/// </Synopsis>
	internal interface IMessageProcessor
	{
        /// <summary>
        /// Processes the message contents from the window messaging.
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="message"></param>
		void ProcessMessageWithID(HyperspaceMessagingManager.MessageIDs messageID, string message);
        /// <summary>
        /// Starts the timeout messaging for launch from hypersace.
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
		Task StartTimeout(int seconds);
        /// <summary>
        /// Sends activity for hyperspace to indicate the activity. 
        /// </summary>
		void SendActivityMessage();
        /// <summary>
        ///  Send execute action for the currently running authenticated visit.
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
