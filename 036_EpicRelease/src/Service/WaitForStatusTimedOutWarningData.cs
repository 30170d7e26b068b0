using System;
using System.ServiceProcess;
using Epic.Release.Diagnostics;

namespace Epic.Release.Service
{
	/// <summary>
	/// A service did not reach the requested status in time.
	/// </summary>
	[Serializable]
	public class WaitForStatusTimedOutWarningData : ErrorData
	{
		public WaitForStatusTimedOutWarningData(string serviceName, ServiceControllerStatus requestedStatus, TimeSpan timeout, object target)
			: base(new System.ServiceProcess.TimeoutException("Service \"" + serviceName + "\" did not reach status " + requestedStatus + " within " + timeout + "."),
				"WaitForStatusTimedOut", ErrorDataType.Timeout, target)
		{
			ServiceName = serviceName;
			RequestedStatus = requestedStatus;
			Timeout = timeout;
		}

		public string ServiceName { get; }
		public ServiceControllerStatus RequestedStatus { get; }
		public TimeSpan Timeout { get; }
	}
}
