namespace Epic.Monitoring;

using System.Threading;

/// <summary>
/// The EmptyService process tells Service Host that it launched successfully, then
/// sits in a loop waiting for Service Host to signal it to shut down.
/// </summary>
public class EmptyService
{
	/// <summary>
	/// Writes status information to Service Host via an IPC queue and responds
	/// to orders to exit gracefully.
	/// </summary>
	public static void Main(string[] args)
	{
		// Tell Service Host we've completed startup.
		MonitoredApplication.Instance.SignalStarted();

		// This flag changes the behavior of the Service Host so we'll start
		// paying attention to this service's activity.
		MonitoredApplication.Instance.SupportsActivityMonitoring = true;

		// Wait here until Service Host tells us to quit.
		while (!MonitoredApplication.Instance.ShutdownSignaled)
		{
			// Each pass refreshes the LastActive stamp. With a 2000 ms sleep, the host sees a
			// heartbeat about every 2 seconds, well inside a 30-second inactivity timeout.
			MonitoredApplication.Instance.SignalStatus();

			// ShutdownSignaled is the "can we block until termination"
			// cue, so we don't necessarily have to be sleeping here, though it wouldn't be
			// good to run an endless loop burning CPU in a single thread.
			Thread.Sleep(2000);
		}
	}
}
