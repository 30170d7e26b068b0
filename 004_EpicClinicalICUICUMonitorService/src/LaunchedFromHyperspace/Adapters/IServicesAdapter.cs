using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters
{
	/// <Synopsis>
	/// This class will provide access to EpicMonitors methods of interest to the LaunchedFromHyperspace implementation.
	/// </Synopsis>
	internal interface IServicesAdapter : IMessageEncryptionAdapter
	{
		/// <summary>
		/// 
		/// </summary>
		void ShutDownEpicMonitor();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="patientID"></param>
		void ActivateWorkspace(string patientID, string userID, string userToken);
		/// <summary>
		/// 
		/// </summary>
		void SecureScreen();
		/// <summary>
		/// 
		/// </summary>
		void ShowNoLayoutsErrorBox();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="layouts"></param>
		AvailableLayouts[] SetAvailableLayouts(List<string> layouts);
		/// <summary>
		/// Logs in the user using their user ID and user token.
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="userToken"></param>
		void LogInUser(string userID, string userToken);
	}
}
