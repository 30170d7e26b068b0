namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This class will provide access to encryption and decryption methods.
	/// </Synopsis>
	public interface IMessageEncryption
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="encryptedMessage"></param>
		/// <returns></returns>
		string DecryptMessage(string encryptedMessage);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="actualMessage"></param>
		/// <returns></returns>
		string EncryptMessage(string actualMessage);
	}
}
