using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This class will build a dictionary of key value pairs on receiving the message between the 
	/// processes.
	///
	/// There are mainly three types of message parsing. <br/>
	/// 1) When a message needs to sent from the epic monitor to the clinical manager and vice-versa. <br/>
	/// 2) When a response is sent across the message.<br/>
	/// 3) When error message is sent accross the components. <br/>
	/// </Synopsis>
	public interface IMessageParser
	{
		/// <summary>
		/// Gets the data in the format of the key "Command", value "InitializeMonitor"
		/// key "Data" and value "" etc for each message.
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		Dictionary<string, string> GetData(string message);
	}
}
