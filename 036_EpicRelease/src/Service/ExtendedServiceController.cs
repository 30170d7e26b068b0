using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using Microsoft.Win32;

namespace Epic.Release.Service
{
	/// <summary>
	/// Wraps a ServiceController. The configuration a service keeps under SYSTEM\CurrentControlSet\Services\name
	/// (ImagePath, ObjectName) is read from the registry; changes go through the service control manager.
	/// </summary>
	public class ExtendedServiceController : IExtendedServiceController
	{
		private const string ServicesKeyPath = @"SYSTEM\CurrentControlSet\Services\";
		private readonly ServiceController _controller;

		public ExtendedServiceController(string serviceName) : this(new ServiceController(serviceName))
		{
		}

		public ExtendedServiceController(ServiceController controller)
		{
			_controller = controller ?? throw new ArgumentNullException(nameof(controller));
		}

		public string ServiceName => _controller.ServiceName;

		public string DisplayName => _controller.DisplayName;

		/// <summary>
		/// True when the service is installed on the machine.
		/// </summary>
		public bool Exists
		{
			get
			{
				try
				{
					_controller.Refresh();
					var unused = _controller.Status;
					return true;
				}
				catch (InvalidOperationException)
				{
					return ReadServiceValue("ImagePath") != null;
				}
			}
		}

		public ServiceControllerStatus Status
		{
			get
			{
				_controller.Refresh();
				return _controller.Status;
			}
		}

		public ServiceStartMode StartType => _controller.StartType;

		public string BinaryPath => ReadServiceValue("ImagePath") as string;

		public string Username => ReadServiceValue("ObjectName") as string;

		public void Start() => _controller.Start();

		public void Stop() => _controller.Stop();

		public void WaitForStatus(ServiceControllerStatus desiredStatus) => _controller.WaitForStatus(desiredStatus);

		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout) => _controller.WaitForStatus(desiredStatus, timeout);

		public IReadOnlyCollection<string> GetRunningDependentServiceNames()
		{
			return _controller.DependentServices
				.Where(s => s.Status != ServiceControllerStatus.Stopped)
				.Select(s => s.ServiceName)
				.ToList();
		}

		public void UpdateStartType(ServiceStartMode startType)
		{
			ChangeConfig((uint)startType, null, null, null);
		}

		public void UpdateServiceAccount(string username, string password)
		{
			ChangeConfig(NativeMethods.SERVICE_NO_CHANGE, username, password, null);
		}

		/// <summary>Points the service at an executable, run with the given arguments.</summary>
		public void UpdateBinPath(System.IO.FileInfo executable, IEnumerable<string> args)
		{
			UpdateBinaryPath(CreateBinPathWithArgs(executable.FullName, args));
		}

		/// <summary>The service's command line: the quoted executable path, then each argument (quoted where it holds a space).</summary>
		protected static string CreateBinPathWithArgs(string executablePath, IEnumerable<string> args)
		{
			StringBuilder builder = new StringBuilder().Append('"').Append(executablePath).Append('"');
			foreach (string arg in args ?? Enumerable.Empty<string>())
			{
				builder.Append(' ').Append(arg.Contains(" ") ? "\"" + arg + "\"" : arg);
			}
			return builder.ToString();
		}

		/// <summary>Drops the cached status, so the next read asks the service control manager again.</summary>
		public void Refresh() => _controller.Refresh();

		/// <summary>The service's handle in the service control manager (Windows only).</summary>
		public System.Runtime.InteropServices.SafeHandle ServiceHandle => _controller.ServiceHandle;

		public void UpdateBinaryPath(string binaryPath)
		{
			ChangeConfig(NativeMethods.SERVICE_NO_CHANGE, null, null, binaryPath);
		}

		/// <summary>
		/// SHA-256 (Base64) of the password the service control manager keeps for the service account, or null when
		/// none is stored. The password is an LSA secret, readable only by an administrator on Windows.
		/// </summary>
		public string GetPasswordHash()
		{
			string password = LsaSecret.Retrieve("_SC_" + ServiceName);
			if (password == null)
			{
				return null;
			}

			using (var sha = SHA256.Create())
			{
				return Convert.ToBase64String(sha.ComputeHash(Encoding.Unicode.GetBytes(password)));
			}
		}

		public ServiceFailureActionSettings GetFailureActions() => NativeMethods.GetServiceFailureActions(_controller.ServiceHandle);

		public void UpdateFailureActions(ServiceFailureActionSettings settings)
		{
			if (settings == null)
			{
				throw new ArgumentNullException(nameof(settings));
			}

			ThrowIfFailed(NativeMethods.ChangeServiceFailureActions(_controller.ServiceHandle, settings));
		}

		public bool GetDelayedAutoStartFlag() => NativeMethods.GetDelayedAutoStartInfo(_controller.ServiceHandle);

		public void UpdateDelayedAutoStartFlag(bool delayedAutoStart)
		{
			ThrowIfFailed(NativeMethods.ChangeDelayedAutoStartInfo(_controller.ServiceHandle, delayedAutoStart));
		}

		public bool GetFailureActionsOnNonCrashFailuresFlag() => NativeMethods.GetFailureActionsOnNonCrashFailuresFlag(_controller.ServiceHandle);

		public void UpdateFailureActionsOnNonCrashFailuresFlag(bool enabled)
		{
			ThrowIfFailed(NativeMethods.ChangeFailureActionsOnNonCrashFailuresFlag(_controller.ServiceHandle, enabled));
		}

		public void Dispose() => _controller.Dispose();

		private void ChangeConfig(uint startType, string username, string password, string binaryPath)
		{
			ThrowIfFailed(NativeMethods.ChangeServiceConfig(_controller.ServiceHandle,
				NativeMethods.SERVICE_NO_CHANGE, startType, NativeMethods.SERVICE_NO_CHANGE,
				binaryPath, null, IntPtr.Zero, null, username, password, null));
		}

		private static void ThrowIfFailed(bool succeeded)
		{
			if (!succeeded)
			{
				throw new Win32Exception();
			}
		}

		private object ReadServiceValue(string valueName)
		{
			using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
			using (var key = baseKey.OpenSubKey(ServicesKeyPath + ServiceName))
			{
				return key?.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
			}
		}
	}
}
