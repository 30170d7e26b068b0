/*
 * Wraps one worker process launched by the service, together with the shared IPC store through
 * which the monitor and the worker exchange named values. The constructor creates the store in
 * server mode under a unique id. Start then launches the worker with that id and the service name
 * as arguments. Status, Deadline, DeadlineStart and MemoryViolations are plain slots the monitor
 * uses to track the worker, and Dispose closes the store and removes the worker's cache folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Epic.Service
{
	public enum HostStatus
	{
		Starting,
		Running,
		Stopping
	}

	public class Host : IDisposable
	{
		Process                     _process;
		Epic.Monitoring.Ipc         _ipc;
		string                      _hostId;
		string                      _serviceName;
		HostStatus                  _status;
		readonly bool               _enableMemoryUsage;
		int                         _memoryViolationCount;
		long                        _deadlineStart;
		int                         _deadline;

		public Host( string serviceName )
			: this (serviceName, true)
		{
		}

		public Host(string serviceName, bool enableMemoryUsage)
		{
			_serviceName = serviceName;
			// Yields ids such as "[Interconnect]-" followed by 32 hex digits; the worker receives
			// this id and the same prefix names its cache folders.
			_hostId = "[" + serviceName + "]-" + Guid.NewGuid().ToString( "N" );
			_ipc = new Epic.Monitoring.Ipc( _hostId, Epic.Monitoring.IpcMode.Server ); 
			_enableMemoryUsage = enableMemoryUsage;
		}

		public string Id
		{
			get
			{
				return _hostId;
			}
		}

		public bool HasExited
		{
			get
			{
				// Returns false before Start, so a host that was never launched is not reported as
				// dead.
				if ( _process == null )
					return false;
				return _process.HasExited;
			}
		}

		public void Terminate()
		{
			if ( _process != null  )
			{
				// The process can exit between the check and Kill; that exception is swallowed.
				try
				{
					if ( ! _process.HasExited )
						_process.Kill();
				}
				catch
				{
				}
			}
		}

		public void Dispose()
		{
			if ( _ipc != null )
			{
				try
				{
					_ipc.Dispose();
				}
				catch
				{
				}
			}

			try
			{
				string cacheDir = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "cache" );
				if ( Directory.Exists( cacheDir ) )
				{
					// Matches folders named with this host's id followed by a dash. A failed
					// deletion is ignored so the remaining folders are still tried.
					string[] directories = Directory.GetDirectories( cacheDir, _hostId + "-*" );
					foreach( string directory in directories )
					{
						try
						{
							Directory.Delete( directory, true );
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}

		public object this[string index]
		{
			get
			{
				return _ipc[index];
			}
			set
			{
				_ipc[index] = value;
			}
		}

		public HostStatus Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		/// <summary>
		/// Milliseconds allowed after DeadlineStart; the monitor terminates a stopping host once
		/// this interval is exceeded.
		/// </summary>
		public int Deadline
		{
			get
			{
				return _deadline;
			}
			set
			{
				_deadline = value;
			}
		}

		public long DeadlineStart
		{
			get
			{
				return _deadlineStart;
			}
			set
			{
				_deadlineStart = value;
			}
		}

		public bool EnableMemoryUsage
		{
			get
			{
				return _enableMemoryUsage;
			}
		}

		public long MemoryUsage
		{
			get
			{
				if ( _process == null || _enableMemoryUsage == false )
					return 0;
				try
				{
					// Refresh discards cached process data so that WorkingSet64 is current. A
					// result of 0 means disabled, not started, or unreadable.
					_process.Refresh();
					return _process.WorkingSet64;
				}
				catch
				{
					return 0;
				}
			}
		}

		public int MemoryViolations
		{
			get
			{
				return _memoryViolationCount;
			}
			set
			{
				_memoryViolationCount = value;
			}
		}

		public void Start()
		{
			String arguments = _hostId + " " + _serviceName;
			// When the entry executable's path ends in -x86.exe, the worker executable with the
			// same -x86 suffix is launched instead.
			if ( System.Reflection.Assembly.GetEntryAssembly().Location.EndsWith( "-x86.exe" ) )
			{
				_process = Process.Start( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "VelnoBex-x86.exe" ), arguments );
			}
			else
			{
				_process = Process.Start( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "VelnoBex.exe" ), arguments );
			}					
		}
	}
}
