/*
 * Sets out the operations for showing the splash screen and launching an app after success or
 * failure. The launch methods take parsed arguments, the app-running methods run asynchronously
 * and report a bool, and images are loaded as BitmapImage.
 */
using System.Threading.Tasks;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions;
using System.Windows.Media.Imaging;
using System.Windows;

namespace Epic.Release.Distributed.AgentInvoker
{
	public interface IAgentInvokerHelper
	{
		ISplashScreen SplashScreen { get; set; }

		bool SplashScreenSetComplete { get; set; }

		bool LaunchSplashScreen(IParsedArguments agentInvokerArgs, bool blockUserInteraction);
		
		Task<bool> LaunchAppOnSuccessAsync(IParsedArguments inputArgs);

		Task<bool> LaunchAppOnFailureAsync(IParsedArguments inputArgs);

		Task<bool> RunAppAsync(string path, string args, int launchAppID);

		void SetSplashScreenImage(ISplashScreen splashScreen, string imagePath);

		BitmapImage LoadSplashScreenImage(string path);

		
	}
}
