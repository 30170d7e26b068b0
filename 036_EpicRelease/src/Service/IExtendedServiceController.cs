using System;
using System.Collections.Generic;
using System.ServiceProcess;

namespace Epic.Release.Service
{
	/// <summary>
	/// A service controller that also reads and changes the configuration the plain ServiceController does not
	/// reach: start type, account, binary path, failure actions and the delayed auto-start flag.
	/// </summary>
	public interface IExtendedServiceController : IDisposable
	{
		string ServiceName { get; }
		string DisplayName { get; }
		bool Exists { get; }
		ServiceControllerStatus Status { get; }
		ServiceStartMode StartType { get; }
		string BinaryPath { get; }
		string Username { get; }

		void Start();
		void Stop();
		void WaitForStatus(ServiceControllerStatus desiredStatus);
		void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout);
		IReadOnlyCollection<string> GetRunningDependentServiceNames();

		void UpdateStartType(ServiceStartMode startType);
		void UpdateServiceAccount(string username, string password);
		void UpdateBinaryPath(string binaryPath);
		string GetPasswordHash();

		ServiceFailureActionSettings GetFailureActions();
		void UpdateFailureActions(ServiceFailureActionSettings settings);
		bool GetDelayedAutoStartFlag();
		void UpdateDelayedAutoStartFlag(bool delayedAutoStart);
		bool GetFailureActionsOnNonCrashFailuresFlag();
		void UpdateFailureActionsOnNonCrashFailuresFlag(bool enabled);
	}
}
