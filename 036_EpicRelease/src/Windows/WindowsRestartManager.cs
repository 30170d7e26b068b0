using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace Epic.Release.Windows
{
	public interface IRestartManager
	{
		bool IsRestartRequired();

		Task RestartMachineAsync();
	}

	/// <summary>
	/// Reads Windows' pending-restart markers from the registry and restarts the machine with shutdown.exe.
	/// </summary>
	public class WindowsRestartManager : IRestartManager
	{
		private const string ComponentBasedServicingKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";
		private const string WindowsUpdateKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired";
		private const string SessionManagerKey = @"SYSTEM\CurrentControlSet\Control\Session Manager";

		public bool IsRestartRequired()
		{
			using (RegistryKey servicing = Registry.LocalMachine.OpenSubKey(ComponentBasedServicingKey))
			using (RegistryKey update = Registry.LocalMachine.OpenSubKey(WindowsUpdateKey))
			using (RegistryKey sessionManager = Registry.LocalMachine.OpenSubKey(SessionManagerKey))
			{
				return servicing != null || update != null
					|| sessionManager?.GetValue("PendingFileRenameOperations") != null;
			}
		}

		public Task RestartMachineAsync()
		{
			return Task.Run(() =>
			{
				using (Process process = Process.Start(new ProcessStartInfo("shutdown", "/r /t 0") { UseShellExecute = false, CreateNoWindow = true }))
				{
					process.WaitForExit();
				}
			});
		}
	}
}
