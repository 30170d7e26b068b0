using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Adapters;
using Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace.Factories;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This class will provide access to the epic monitors API. The epic monitor public API provided</br>
	/// can be used to perform information transfer between the epic monitor and contact clinical manager.
	/// </Synopsis>
	public interface IAppFunctions
	{
		/// <summary>
		/// 
		/// </summary>
		string ConfigurationErrorMessage { get; }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="userToken"></param>
		void LogInUser(string userID, string userToken);
		/// <summary>
		/// 
		/// </summary>
		void SecureScreen();
		/// <summary>
		/// 
		/// </summary>
		void ShowNoLayoutsErrorMessageBox();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="layoutsOverride"></param>
		AvailableLayouts[] SetLayouts(List<string> layoutsOverride);
	}
}
