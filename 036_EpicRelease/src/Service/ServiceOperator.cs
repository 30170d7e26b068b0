using System;
using System.ComponentModel;
using System.ServiceProcess;
using Epic.Release.Diagnostics;

namespace Epic.Release.Service
{
	/// <summary>
	/// IServiceOperator over an IExtendedServiceController. With whatIf it reports each change it would make and
	/// makes none.
	/// </summary>
	public class ServiceOperator : AutomationObservableBase, IServiceOperator
	{
		/// <summary>
		/// How long a start or stop may take.
		/// </summary>
		public static readonly TimeSpan StatusTimeout = TimeSpan.FromMinutes(2);

		private readonly IExtendedServiceController _controller;
		private readonly bool _whatIf;

		public ServiceOperator(IServiceUpdateConfiguration configuration, bool whatIf)
			: this(new ExtendedServiceControllerFactory().GetServiceController(configuration?.ServiceName ?? throw new ArgumentNullException(nameof(configuration))), whatIf)
		{
		}

		public ServiceOperator(IExtendedServiceController controller, bool whatIf)
		{
			_controller = controller ?? throw new ArgumentNullException(nameof(controller));
			_whatIf = whatIf;
		}

		public string Name => _controller.ServiceName;
		public bool ServiceExists => _controller.Exists;
		public ServiceControllerStatus Status => _controller.Status;
		public ServiceStartMode StartType => _controller.StartType;

		public bool EnsureServiceStartTypeIs(ServiceStartMode startType)
		{
			if (!CheckExists())
			{
				return false;
			}

			if (_controller.StartType == startType)
			{
				OnDebug("Service " + Name + " already has start type " + startType + ".");
				return true;
			}

			return Change("set the start type of service " + Name + " to " + startType, () => _controller.UpdateStartType(startType));
		}

		public bool EnsureServiceIsStopped()
		{
			if (!_controller.Exists)
			{
				OnWarning(new ServiceDoesNotExistErrorData(Name, this));
				return true;
			}

			if (_controller.Status == ServiceControllerStatus.Stopped)
			{
				OnDebug("Service " + Name + " is already stopped.");
				return true;
			}

			return Change("stop service " + Name, () => _controller.Stop()) && WaitFor(ServiceControllerStatus.Stopped);
		}

		public bool EnsureServiceIsRunning()
		{
			if (!CheckExists())
			{
				return false;
			}

			if (_controller.Status == ServiceControllerStatus.Running)
			{
				OnDebug("Service " + Name + " is already running.");
				return true;
			}

			if (_controller.StartType == ServiceStartMode.Disabled && !_whatIf)
			{
				OnError(new ErrorData(new InvalidOperationException("Service " + Name + " is disabled and cannot be started."), "ServiceDisabled", ErrorDataType.ServiceControl, this));
				return false;
			}

			return Change("start service " + Name, () => _controller.Start()) && WaitFor(ServiceControllerStatus.Running);
		}

		public bool RestartServiceIfRunning()
		{
			if (!_controller.Exists || _controller.Status != ServiceControllerStatus.Running)
			{
				OnDebug("Service " + Name + " is not running, so it is not restarted.");
				return true;
			}

			return EnsureServiceIsStopped() && EnsureServiceIsRunning();
		}

		public bool EnableThenRestartOrStartService()
		{
			if (!EnsureServiceStartTypeIs(ServiceStartMode.Automatic))
			{
				return false;
			}

			return _controller.Status == ServiceControllerStatus.Running
				? RestartServiceIfRunning()
				: EnsureServiceIsRunning();
		}

		public bool UpdateServicePath(string binaryPath, bool enabled)
		{
			if (!CheckExists())
			{
				return false;
			}

			return Change("point service " + Name + " at \"" + binaryPath + "\"", () => _controller.UpdateBinaryPath(binaryPath))
				&& EnsureServiceStartTypeIs(enabled ? ServiceStartMode.Automatic : ServiceStartMode.Disabled);
		}

		public void Dispose() => _controller.Dispose();

		private bool CheckExists()
		{
			if (_controller.Exists)
			{
				return true;
			}

			OnError(new ServiceDoesNotExistErrorData(Name, this));
			return false;
		}

		private bool Change(string description, Action change)
		{
			if (_whatIf)
			{
				OnVerbose("What if: would " + description + ".");
				return true;
			}

			OnVerbose("Going to " + description + ".");
			try
			{
				change();
				return true;
			}
			catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception)
			{
				OnError(new ErrorData(ex, "ServiceControl", ErrorDataType.ServiceControl, this));
				return false;
			}
		}

		private bool WaitFor(ServiceControllerStatus status)
		{
			if (_whatIf)
			{
				return true;
			}

			try
			{
				_controller.WaitForStatus(status, StatusTimeout);
				return true;
			}
			catch (System.ServiceProcess.TimeoutException)
			{
				OnWarning(new WaitForStatusTimedOutWarningData(Name, status, StatusTimeout, this));
				return false;
			}
		}
	}
}
