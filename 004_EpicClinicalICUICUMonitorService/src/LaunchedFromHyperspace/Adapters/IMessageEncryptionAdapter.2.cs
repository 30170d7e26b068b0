namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
	/// <Synopsis>
	/// This class will provide access to EpicMonitors methods for implementing encryption and decryption.
	/// </Synopsis>
	public interface IMessageEncryptionAdapter
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		string EncryptMessage(string message);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		string DecryptMessage(string message);
	}
}
