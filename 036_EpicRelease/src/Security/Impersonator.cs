using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Epic.Release.Security
{
	/// <summary>The logon types of advapi32 LogonUser.</summary>
	public enum LogonType
	{
		Interactive = 2,
		Network = 3,
		Batch = 4,
		Service = 5,
		NetworkCleartext = 8,
		NewCredentials = 9
	}

	/// <summary>The logon providers of advapi32 LogonUser.</summary>
	public enum LogonProvider
	{
		Default = 0,
		WinNT40 = 2,
		WinNT50 = 3
	}

	/// <summary>Runs the current thread as another account until disposed.</summary>
	public interface IImpersonator : IDisposable
	{
	}

	public interface IImpersonatorAdapter
	{
		IImpersonator GetImpersonator(string domain, string samAccountName, string password, LogonType logonType, LogonProvider logonProvider);
	}

	public class ImpersonatorAdapter : IImpersonatorAdapter
	{
		public IImpersonator GetImpersonator(string domain, string samAccountName, string password, LogonType logonType, LogonProvider logonProvider)
		{
			return new Impersonator(domain, samAccountName, password, logonType, logonProvider);
		}
	}

	/// <summary>
	/// Logs the account on with LogonUser (Windows only) and impersonates it on this thread; Dispose reverts.
	/// </summary>
	public class Impersonator : IImpersonator
	{
		private readonly IntPtr _token;
		private readonly WindowsImpersonationContext _context;

		public Impersonator(string domain, string samAccountName, string password, LogonType logonType, LogonProvider logonProvider)
		{
			if (!LogonUser(samAccountName, domain, password, (int)logonType, (int)logonProvider, out _token))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			_context = WindowsIdentity.Impersonate(_token);
		}

		public void Dispose()
		{
			_context?.Undo();
			_context?.Dispose();
			CloseHandle(_token);
		}

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr handle);
	}
}
