namespace Epic.Monitoring;

using System.Threading;
using System.Runtime.InteropServices;
using System;

/// <summary>
/// Provides monitoring related infrastructure for an application to be hosted by the
/// EPICSHT Service Host.  This class manages an IPC queue whenever the hosted application
/// is hosted by EPICSHT.
/// </summary>
/// <remarks>
/// This property of this class is only accessible inside the hosted application domain.
/// </remarks>
public sealed class MonitoredApplication
{
	/// <summary>Provides access to the singleton per appdomain instance.</summary>
	public static MonitoredApplication Instance
	{
		get
		{
			return _instance;
		}
	}

	/// <summary>The keys to use in the IPC queue for coordination with EPICSHT.</summary>
	internal class IpcKeys
	{
		// Semaphore key for coordinating application communication
		public static readonly string StartInstant		= @"ApplicationStartInstant";
		public static readonly string LastActive		= @"ApplicationLastActive";
		public static readonly string MaxAllowedInactivity		= @"ApplicationMaxAllowedInactivity";
		public static readonly string RestartSignaled		= @"ApplicationRestartSignaled";
		public static readonly string ShutdownSignaled		= @"ApplicationShutdownSignaled";
		public static readonly string WillSignalShutdown		= @"ApplicationWillSignalShutdown";
		public static readonly string SupportsActivityMonitoring	= @"ApplicationSupportsActivityMonitoring";
		public static readonly string FirstStartup		= @"ApplicationFirstStartup";
		public static readonly string FinalShutdown		= @"ApplicationFinalShutdown";
		public static readonly string MasterLastActive	= @"MasterHealthStamp";
		public static readonly string MasterStartup		= @"MasterStartup";
	}

	/// <summary>
	/// If we haven't heard from the Service Host in the last 60 seconds -- time out.
	/// </summary>
	private const int MasterHealthTimeout = 60;

	/// <summary>
	/// Created by the static initializer, so the Ipc is built the first time the class is used. A
	/// queue setup failure terminates the process at that point.
	/// </summary>
	private static MonitoredApplication _instance = new MonitoredApplication();

	private MonitoredApplication()
	{
		// Retrieve IPC queue name if this application is hosted by EPICSHT
		string ipcQueueName = AppDomain.CurrentDomain.GetData("EpicSvcIpcName") as string;
		// The host supplies the name through AppDomain data. Without it the instance runs
		// standalone with _ipc null, and every member falls back to local fields.
		if (ipcQueueName != null)
		{
			_ipc = new Ipc(ipcQueueName, IpcMode.Client);
		}
	}

	/// <summary>
	/// Must be called when application has compeleted startup and is ready for requests.
	/// </summary>
	/// <remarks>
	/// This function communicates to EPICSHT that the service has either started
	/// or restarted when the original start was unsuccessful.
	/// </remarks>
	public void SignalStarted()
	{
		// Does nothing when standalone.
		if (_ipc != null)
		{
			// Reset the last alive timestamp
			_ipc[IpcKeys.LastActive] = TickHelper.TickCount;
			_ipc[IpcKeys.StartInstant] = DateTime.Now;
		}
	}

	/// <summary>Gets a value indicating whether the application was launched from the EPICSHT.</summary>
	/// <value>True if the application was launched from the EPICSHT, otherwise false.</value>
	public static bool LaunchedFromServiceHost
	{
		get
		{
			return (AppDomain.CurrentDomain.GetData("EpicSvcIpcName") != null);
		}
	}

	/// <summary>Indicates if EPICSHT is shutting down the application.</summary>
	/// <remarks>
	/// Returns false if EPICSHT is not hosting this application.
	/// </remarks>
	public bool ShutdownSignaled
	{
		get
		{
			Ipc ipc = _ipc;
			if (ipc != null)
			{
				// Relies on the host having already sent ShutdownSignaled and MasterHealthStamp; a
				// key that has not arrived reads as null and the unboxing cast throws.
				if ((bool)ipc[IpcKeys.ShutdownSignaled])
					return true;
				
				// The tick count is machine-wide, so the host's stamp can be compared here. More
				// than 60000 ms since the host's last stamp also counts as a shutdown.
				if (TickHelper.GetInterval((long)ipc[IpcKeys.MasterLastActive]) > MasterHealthTimeout * 1000)
					return true;
				
				return false;
			}
			else if (_ipcDisposed)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}

	/// <summary>Indicates if EPICSHT will shut this process down or if we need to.</summary>
	public bool WillSignalShutdown
	{
		get
		{
			// Always false when standalone.
			return _ipc != null && (bool)_ipc[IpcKeys.WillSignalShutdown];
		}
	}

	/// <summary>Gets the time that the application process began execution.</summary>
	public DateTime StartInstant
	{
		get
		{
			// When standalone this returns the time the singleton was constructed.
			if (_ipc != null)
				return (DateTime)_ipc[IpcKeys.StartInstant];
			else
				return _standAloneStartup;
		}
	}

	/// <summary>Indicates if this is the first startup of the app or a restart.</summary>
	/// <remarks>
	/// If not running under EPICSHT, this function will return true.
	/// </remarks>
	public bool FirstStartup
	{
		get
		{
			return (_ipc == null || (bool)_ipc[IpcKeys.FirstStartup]);
		}
	}

	/// <summary>Indicates if this is the final shutdown of the app and not a restart.</summary>
	/// <remarks>
	/// Returns true if EPICSHT is shutting down gracefully and will not recycle the
	/// hosted application, or if the IPC has been disposed.
	/// </remarks>
	public bool FinalShutdown
	{
		get
		{
			Ipc ipc = _ipc;
			if (ipc != null)
			{
				return (bool)ipc[IpcKeys.FinalShutdown];
			}
			else if (_ipcDisposed)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}

	/// <summary>Gets the time that the EPICSHT wrapper process started.</summary>
	public DateTime MasterStartup
	{
		get
		{
			if (_ipc != null)
				return (DateTime)_ipc[IpcKeys.MasterStartup];
			else
				return _standAloneStartup;
		}
	}

	/// <summary>
	/// Encapsulates a long-running app signaling EPICSHT that it's still alive.
	/// </summary>
	/// <remarks>This function runs a TickHelper.GetTickCount operation.</remarks>
	public void SignalStatus()
	{
		if (_ipc != null)
		{
			// The send can block for up to 10 s if the outbound queue is full.
			_ipc[IpcKeys.LastActive] = TickHelper.TickCount;
		}
	}

	/// <summary>
	/// Indicates if EPICSHT should care about the app's last status update.
	/// If true, then EPICSHT will monitor activity and restart if the hosted app
	/// goes MaxAllowedInactivity between status updates.
	/// </summary>
	public bool SupportsActivityMonitoring
	{
		get
		{
			if (_ipc != null)
			{
				return (bool)_ipc[IpcKeys.SupportsActivityMonitoring];
			}
			else
			{
				return _standAloneSupportsActivityMonitoring;
			}
		}

		set
		{
			if (_ipc != null)
			{
				_ipc[IpcKeys.SupportsActivityMonitoring] = value;
			}
			else
			{
				_standAloneSupportsActivityMonitoring = value;
			}
		}
	}

	/// <summary>
	/// The max time the app can be inactive while 'SupportsActivityMonitoring' is true
	/// before it is restarted forcefully by EPICSHT.
	/// </summary>
	/// <remarks>
	/// The default EPICSHT maximum inactivity is 30 seconds (though this may have been configured
	/// externally).
	/// </remarks>
	public TimeSpan MaxAllowedInactivity
	{
		get
		{
			if (_ipc != null)
			{
				return (TimeSpan)_ipc[IpcKeys.MaxAllowedInactivity];
			}
			else
			{
				return _standAloneInactivityTimeout;
			}
		}

		set
		{
			// Checked before either branch, so standalone use follows the same rule.
			if (value <= TimeSpan.Zero)
				throw new ArgumentException("The specified timespan must be greater than zero.");

			if (_ipc != null)
			{
				// Sent as TimeSpan ticks; 30 s is 300,000,000 ticks.
				_ipc[IpcKeys.MaxAllowedInactivity] = value;
			}
			else
			{
				_standAloneInactivityTimeout = value;
			}
		}
	}

	/// <summary>Indicates to EPICSHT that the hosted application is exiting with an intent to restart.</summary>
	/// <remarks>
	/// This function is only useful when used in conjunction with EPICSHT.
	/// </remarks>
	public void SignalRestart()
	{
		if (_ipc != null)
		{
			_ipc[IpcKeys.RestartSignaled] = true;
		}
	}

	/// <summary>
	/// Makes this object useless.
	/// </summary>
	/// <remarks>This method just disposes of the IPC.</remarks>
	public void Exit()
	{
		Ipc tempIpc = _ipc;
		// From here on, ShutdownSignaled and FinalShutdown both return true.
		_ipcDisposed = true;
		// The field is cleared before disposal, so concurrent property reads take the non-IPC
		// branches rather than touching a disposed Ipc.
		_ipc = null;
		if (tempIpc != null)
			tempIpc.Dispose();
	}

	private volatile Ipc _ipc;
	private volatile bool _ipcDisposed;
	/// <summary>
	/// 30 seconds, the same as the InactivityTimeout default in Configuration.
	/// </summary>
	private TimeSpan _standAloneInactivityTimeout = new TimeSpan(0, 0, 30);
	private DateTime _standAloneStartup = DateTime.Now;
	private bool _standAloneSupportsActivityMonitoring;
}


/// <summary>Provides a named semaphore implementation based on wait handles.</summary>
/// <remarks>
/// Since the Windows semaphore is used it isn't guaranteed that the ReleaseSemaphore() function will
/// actually increment to above 0 although it will set the handle state to signaled (i.e. non-blocking).
/// This can occur if the handle name is already used by another kernel object.  Care must also be
/// taken to actually close the semaphore manually with a call to WaitHandle.Close().
/// </remarks>
sealed class Semaphore : WaitHandle {
    // Import CreateSemaphore Windows function
	// ref to http://msdn.microsoft.com/library/en-us/dllproc/base/using_the_platform_invoke_service.asp
    [DllImport("Kernel32.dll", SetLastError=true, CharSet=CharSet.Unicode)]
    private static extern Microsoft.Win32.SafeHandles.SafeWaitHandle CreateSemaphore(IntPtr lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, string lpName);
    
    // Import ReleaseSemaphore Windows function
    // ref to http://msdn.microsoft.com/library/en-us/dllproc/base/using_the_platform_invoke_service.asp
    [DllImport("Kernel32.dll", SetLastError=true, CharSet=CharSet.Unicode)]
    private static extern bool ReleaseSemaphore(Microsoft.Win32.SafeHandles.SafeWaitHandle hSemaphore, int lReleaseCount, out IntPtr lpPreviousCount);

	// Ctor and dtor
	public Semaphore(int initialCount, int maxCount, string name) {
        // Create a semaphore handle
		SafeWaitHandle = CreateSemaphore(IntPtr.Zero, initialCount, maxCount, name);

		// Check if the handle is invalid
        if (SafeWaitHandle.IsInvalid)
            throw new System.ComponentModel.Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
    }

	/// <summary>
	/// With a null name the semaphore is unnamed and cannot be opened by another process.
	/// </summary>
	public Semaphore(int initialCount, int maxCount) : this(initialCount, maxCount, null) {}

	/// <summary>
	/// Throws Win32Exception if the release would push the count above maxCount.
	/// </summary>
	public int ReleaseSemaphore(int count) {
		IntPtr previous = IntPtr.Zero;

		if(!ReleaseSemaphore(SafeWaitHandle, count, out previous))
            throw new System.ComponentModel.Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error());

		// Returns the count as it was before this release.
		return ((IntPtr)previous).ToInt32();
	}

	public int ReleaseSemaphore() {
		return ReleaseSemaphore(1);
	}
}
