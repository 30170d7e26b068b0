using System;
using System.ServiceProcess;
using Epic.Release.Diagnostics;

namespace Epic.Release.Service
{
	/// <summary>
	/// Brings a service to a wanted state, doing only what is needed, and reports what it does. The Ensure
	/// methods return false when the state could not be reached.
	/// </summary>
	public interface IServiceOperator : IAutomationObservable, IDisposable
	{
		string Name { get; }
		bool ServiceExists { get; }
		ServiceControllerStatus Status { get; }
		ServiceStartMode StartType { get; }

		bool EnsureServiceStartTypeIs(ServiceStartMode startType);
		bool EnsureServiceIsStopped();
		bool EnsureServiceIsRunning();
		bool RestartServiceIfRunning();
		bool EnableThenRestartOrStartService();

		/// <summary>
		/// Points the service at another executable, and sets it Automatic when enabled, else Disabled.
		/// </summary>
		bool UpdateServicePath(string binaryPath, bool enabled);
	}
}
