/*
 * Supervises worker hosts from a loop that runs once per second on the thread that calls Start.
 * The loop holds at most one running host and one starting candidate, plus a purge list of hosts
 * that have been told to stop. Config-file and assembly watchers only set volatile flags, which
 * the loop acts on at its next pass. Each pass rereads the config if flagged, stamps a heartbeat
 * into every live host, starts or promotes a candidate, checks the running host for reasons to
 * recycle, and disposes stopped hosts. Stop only sets a flag, and the loop exits once every host
 * is gone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Epic.Monitoring;

namespace Epic.Service
{
	public class Monitor
	{
		/// <summary>
		/// These fields are volatile because they are written from watcher threads or from Stop and
		/// read by the loop thread.
		/// </summary>
		volatile bool                 _shutdown;
		volatile bool                 _assemblyChanged;
		volatile bool                 _configChanged;
		volatile Configuration        _config;

		string                        _serviceName;
		/// <summary>
		/// Only the first host created in this process is told FirstStartup = true.
		/// </summary>
		bool                          _isFirstStartup   = true;
		DateTime                      _startup          = DateTime.Now;

		ConfigurationHandler          _configHandler    = new ConfigurationHandler();

		static Monitor                _instance         = new Monitor();
               
		public Monitor()
		{
		}

		public static Monitor Instance
		{
			get
			{
				return _instance;
			}
		}

		public string ServiceName
		{
			get
			{
				return _serviceName;
			}
			set
			{
				_serviceName = value;
			}
		}

		/// <summary>
		/// Names of slots in each host's IPC store. The monitor reads StartInstant, LastActive,
		/// SupportsActivityMonitoring and RestartSignaled, and seeds most of the others in
		/// CreateHost.
		/// </summary>
		internal class IpcKeys
		{
			public const string StartInstant               = "ApplicationStartInstant";
			public const string LastActive                 = "ApplicationLastActive";
			public const string MaxAllowedInactivity       = "ApplicationMaxAllowedInactivity";
			public const string RestartSignaled            = "ApplicationRestartSignaled";
			public const string ShutdownSignaled           = "ApplicationShutdownSignaled";
			public const string WillSignalShutdown         = "ApplicationWillSignalShutdown";
			public const string SupportsActivityMonitoring = "ApplicationSupportsActivityMonitoring";
			public const string FirstStartup               = "ApplicationFirstStartup";
			public const string FinalShutdown              = "ApplicationFinalShutdown";
			public const string MasterLastActive           = "MasterHealthStamp";
			public const string MasterStartup              = "MasterStartup";
		}

		public void Start()
		{
			try
			{
				List<Host>   purgeList    = new List<Host>();

				Host         runningHost  = null;
				Host         startingHost = null;

				Log( "Master Started" );

				string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

				FileSystemWatcher _configWatcher = new FileSystemWatcher( Path.GetDirectoryName( configFile ), Path.GetFileName( configFile ) );
				_configWatcher.Changed += new FileSystemEventHandler(FileSystemWatcher_ConfigChanged);
				_configWatcher.Created += new FileSystemEventHandler(FileSystemWatcher_ConfigChanged);
				_configWatcher.Deleted += new FileSystemEventHandler(FileSystemWatcher_ConfigChanged);

				_configWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
				_configWatcher.IncludeSubdirectories = false;
				_configWatcher.EnableRaisingEvents = true;

				// Starts from an empty configuration with the flag set, so the first pass reads
				// the file.
				_config = new Configuration();
				_configChanged = true;

				AssemblyWatcher _assemblyWatcher = null;
				OnAssemblyChanged onAssemblyChanged = new OnAssemblyChanged(AssemblyWatcher_AssemblyChanged);

				while ( true )
				{
					if ( _configChanged )
					{
						_configChanged = false;

						try
						{
							string oldApp = _config.HostedApp;

							// If this throws, _config keeps its previous object and the loop
							// carries on with it.
							_config = Configuration.ReadConfiguration( configFile );

							// A change of HostedApp rebuilds the assembly watcher for the new
							// name.
							if ( oldApp == null || ! oldApp.Equals( _config.HostedApp ) )
							{
								if ( _assemblyWatcher != null )
								{
									// Detaching the handler before disposing keeps a late timer
									// callback from the old watcher from reaching this monitor.
									_assemblyWatcher.AssemblyChanged -= onAssemblyChanged;
									_assemblyWatcher.Dispose();
								}
								_assemblyWatcher = new AssemblyWatcher();
								_assemblyWatcher.AssemblyChanged += onAssemblyChanged;
								_assemblyWatcher.SetupAssemblyWatcher( _config.HostedApp, AppDomain.CurrentDomain.BaseDirectory );

								// A null previous value means no app was watched yet, so no
								// recycle is flagged. A real switch counts as a file change, so
								// the running host is replaced.
								if ( oldApp != null )
									_assemblyChanged = true;
							}
						}
						catch ( Exception e )
						{
							LogError( "Configuration Error:\n" + e.ToString() );
						}
					}

					// We have been asked to shut down
					if ( _shutdown )
					{
						// Shutdown any candidates dear boys
						if ( runningHost != null )
						{
							// Final shutdown uses ShutdownTimeout, and the host moves to the purge
							// list to be waited on or killed.
							ShutdownHost( runningHost, _config.Timing.ShutdownTimeout, true );
							purgeList.Add( runningHost );
							runningHost = null;
						}

						// Shutdown any candidates dear boys
						if ( startingHost != null )
						{
							ShutdownHost( startingHost, _config.Timing.ShutdownTimeout, true );
							purgeList.Add( startingHost );
							startingHost = null;
						}
					}

					// Alert all Hosts that we are still control over here

					if ( runningHost != null )
						runningHost[IpcKeys.MasterLastActive] = TickHelper.TickCount;
					// Every host still alive, purge candidates included, gets a fresh master
					// heartbeat on each pass.
					if ( startingHost != null )
						startingHost[IpcKeys.MasterLastActive] = TickHelper.TickCount;
					foreach ( Host zombieHost in purgeList )
					{
						if ( zombieHost.HasExited )
							continue;
						zombieHost[IpcKeys.MasterLastActive] = TickHelper.TickCount;
					}

					// Start a new host if we need one
					if ( runningHost == null && startingHost == null && _shutdown == false )
					{
						// With ShutdownBeforeRestart, a new host waits until every old host has
						// exited or been killed.
						if ( _config.ShutdownBeforeRestart == false || purgeList.Count == 0 )
							startingHost = CreateHost( _serviceName );
					}

					// Check on the progress of our starting host if we have one
					if ( startingHost != null )
					{
						// A candidate that exits before signalling start is disposed and replaced
						// on the same pass with a fresh id.
						if ( startingHost.HasExited )
						{
							LogError("New Host failed to start!");
							startingHost.Dispose();
							startingHost = CreateHost( _serviceName );
						}
						else
						{
							// Promotion waits until the worker has put a value under StartInstant.
							bool appStartSignaled = (startingHost[IpcKeys.StartInstant] != null);

							// Promote the candidate
							if ( appStartSignaled == true )
							{
								Log("Host Started Successfully: " + startingHost.Id);
								if ( runningHost != null )
								{	
									// The host being replaced stops with RestartTimeout and a
									// non-final shutdown.
									ShutdownHost( runningHost, _config.Timing.RestartTimeout, false );
									purgeList.Add( runningHost );
									runningHost = null;
								}
								runningHost = startingHost;
								runningHost.Status = HostStatus.Running;
								runningHost.DeadlineStart = TickHelper.TickCount;
								// The running host gets no effective deadline; ShutdownHost
								// assigns a real one when the host is stopped.
								runningHost.Deadline      = int.MaxValue;
								startingHost = null;
							}
						}
					}

					// The running host is checked only while no candidate is pending, so at most
					// one replacement is in flight.
					if ( startingHost == null && runningHost != null && _shutdown == false )
					{
						bool safeRestartRequired = false;
						bool emergencyRestartRequired = false;

						// The host has died!
						if ( runningHost.HasExited )
						{
							LogError("Host Died: " + runningHost.Id);
							runningHost.Dispose();
							runningHost = null;
							// Skipping the sleep lets the next pass start a replacement at once,
							// since both slots are now empty.
							continue;
						}

						// Check to see if DLLs have changed
						if ( _assemblyChanged )
						{
							Log("Host Files Changed: " + runningHost.Id);

							// Shutdown this host and create another
							runningHost[IpcKeys.WillSignalShutdown] = true;
							_assemblyChanged = false;
							// A safe restart stops the old host now and starts the new one only
							// after the old one is purged. An emergency restart starts a candidate
							// now and stops the old host when the candidate is promoted.
							if ( _config.ShutdownBeforeRestart )
								safeRestartRequired = true;
							else
								emergencyRestartRequired = true;
						}
							
							// See if we have been active recently
						else if ((bool)runningHost[IpcKeys.SupportsActivityMonitoring] == true &&
							TickHelper.GetInterval( (long)runningHost[IpcKeys.LastActive] ) > (_config.Timing.InactivityTimeout*1000))
						{
							LogError("Host Stuck: " + runningHost.Id);

							// Force a restart
							safeRestartRequired = true;
							if ( _config.ShutdownBeforeRestart == false )
								emergencyRestartRequired = true;
						}

						// Look for an indication that the app wants to be restarted
						else if ((bool)runningHost[IpcKeys.RestartSignaled] == true )
						{
							Log("Host Requested Restart: " + runningHost.Id);

							// Shutdown this process
							runningHost[IpcKeys.WillSignalShutdown] = true;
							if ( _config.ShutdownBeforeRestart )
								safeRestartRequired = true;
							else
								emergencyRestartRequired = true;
						}

						// See if we have been running too long
						else if ( DateTime.Now > ((DateTime)runningHost[IpcKeys.StartInstant]).AddSeconds( _config.Timing.MaxHostLifetime ) )
						{
							Log( "Host Too Old: " + runningHost.Id );

							// Shutdown this process
							runningHost[IpcKeys.WillSignalShutdown] = true;
							if ( _config.ShutdownBeforeRestart )
								safeRestartRequired = true;
							else
								emergencyRestartRequired = true;
						}
						else if ( runningHost.EnableMemoryUsage && runningHost.MemoryUsage > (_config.MemoryConsumption.MaxAllowed*1024L*1024) )
						{
							runningHost.MemoryViolations++;
							// Over-limit passes are counted. With ChecksBeforeRecycle = 3, the
							// host is recycled on the third counted pass, about 3 s apart.
							if ( runningHost.MemoryViolations >= _config.MemoryConsumption.ChecksBeforeRecycle )
							{
								LogError( string.Format( "Host Using Too Much RAM: {0} (currently at {1})", runningHost.Id, MemoryAsString(runningHost.MemoryUsage) ) );
								// Shutdown this process
								runningHost[IpcKeys.WillSignalShutdown] = true;
								if ( _config.ShutdownBeforeRestart )
									safeRestartRequired = true;
								else
									emergencyRestartRequired = true;
							}
						}
						else if ( runningHost.MemoryViolations > 0 )
						{
							// A pass under the limit clears the count, so only consecutive
							// violations lead to a recycle.
							runningHost.MemoryViolations = 0;
						}

						if ( safeRestartRequired )
						{
							// Shutdown this host and create another
							ShutdownHost( runningHost, _config.Timing.RestartTimeout, false );
							purgeList.Add( runningHost );
							runningHost = null;
						}

						if ( emergencyRestartRequired )
						{
							// Shutdown and recreate
							startingHost = CreateHost( _serviceName );
						}
					}

					if ( purgeList.Count > 0 )
					{
						// The loop iterates over a copy because candidates are removed from the
						// list inside it.
						Host[] purgeCandidates = purgeList.ToArray();
						foreach ( Host candidate in purgeCandidates )
						{
							if ( candidate.HasExited )
							{
								Log( "Host Stopped Successfully: " + candidate.Id );
								candidate.Dispose();
								purgeList.Remove( candidate );
							}
							else
							{
								// A host still running after its deadline in milliseconds is
								// killed and dropped.
								if ( TickHelper.GetInterval( candidate.DeadlineStart ) > candidate.Deadline )
								{
									LogError( "Terminating Host: " + candidate.Id );
									candidate.Terminate();
									candidate.Dispose();
									purgeList.Remove( candidate );
								}
							}
						}
					}

					if ( _shutdown && runningHost == null && startingHost == null && purgeList.Count == 0 )
					{
						break;
					}
						
					// Sets the polling period. Flags set by watchers or Stop are acted on at most
					// about a second later.
					Thread.Sleep( 1000 );
				}

				Log("Master Stopped");
			}
			catch (Exception e)
			{
				// Any exception that escapes the loop ends the whole process with exit code 1.
				LogError( e.ToString() );
				Environment.Exit(1);
			}
		}

		public void Stop()
		{
			Log( "Master Shutting Down" );
			_shutdown = true;
		}

		void Log( string message )
		{
			try
			{
				// Event ids are 156 for information and 157 for errors. Logging failures are
				// swallowed so they cannot break the loop.
				EventLog.WriteEntry( _serviceName, message, EventLogEntryType.Information, 156 );
			}
			catch
			{
			}
			try
			{
				Trace.WriteLine( message );
			}
			catch
			{
			}
		}

		void LogError( string message )
		{
			try
			{
				EventLog.WriteEntry( _serviceName, message, EventLogEntryType.Error, 157 );
			}
			catch
			{
			}
			try
			{
				Trace.WriteLine( message );
			}
			catch
			{
			}
		}

		Host CreateHost( string serviceName )
		{
			Host host = new Host(serviceName, _config.MemoryConsumption.MaxAllowed > 0);
			// The slots are seeded before Start, so they already hold defaults when the worker is
			// launched.
			host[IpcKeys.ShutdownSignaled]           = false;
			host[IpcKeys.WillSignalShutdown]         = false;
			host[IpcKeys.FinalShutdown]              = false;
			host[IpcKeys.RestartSignaled]            = false;
			host[IpcKeys.SupportsActivityMonitoring] = false;
			host[IpcKeys.MaxAllowedInactivity]       = new TimeSpan( 0, 0, _config.Timing.InactivityTimeout );
			host[IpcKeys.MasterLastActive]           = TickHelper.TickCount;
			host[IpcKeys.MasterStartup]              = _startup;

			host[IpcKeys.FirstStartup] = _isFirstStartup;
			if ( _isFirstStartup == true )
				_isFirstStartup = false;

			host.Start();

			host.DeadlineStart = TickHelper.TickCount;
			// The deadline timer starts after launch and allows StartupTimeout seconds, expressed
			// in milliseconds.
			host.Deadline      = _config.Timing.StartupTimeout*1000;
			
			Log("Initialized Host: " + host.Id);

			return host;
		}

		void ShutdownHost( Host target, int timeout, bool finalShutdown )
		{
			// FinalShutdown is written before ShutdownSignaled, so it already holds its value once
			// the signal is set.
			target[IpcKeys.FinalShutdown]    = finalShutdown;
			target[IpcKeys.ShutdownSignaled] = true;
			target.Status                    = HostStatus.Stopping;
			target.DeadlineStart             = TickHelper.TickCount;
			target.Deadline                  = timeout*1000;

			Log( "Stopping Host: " + target.Id );
		}

		string MemoryAsString( long byteCount )
		{
			long granularCount = 0;
			long divisor = 1;
			string suffix = "bytes";

			if ( byteCount >= 1024*1024 )
			{
				divisor = 1024*1024;
				suffix = "MB";
			}
			else if ( byteCount >= 1024 )
			{
				divisor = 1024;
				suffix = "KB";
			}

			// Example: 1,572,864 bytes uses divisor 1 MB, giving 1 with a remainder of 0.5, and
			// formats as "1.5 MB". An exact 2048 gives "2 KB", and 500 gives "500 bytes".
			granularCount = byteCount / divisor;
			double decimalPart = byteCount % divisor;

			if ( decimalPart > 0 )
			{
				decimalPart = decimalPart / divisor;
				return string.Format( "{0:N0}{1:.0##} {2}", granularCount, decimalPart, suffix );
			}
			else
			{
				return string.Format( "{0:N0} {1}", granularCount, suffix );	
			}
		}
		void AssemblyWatcher_AssemblyChanged( object sender, FileSystemEventArgs e )
		{
			string[] directories = _config.AssemblyDirectories;

			if ( directories != null )
			{
				// e.Name is relative to the watched base directory. It is split into segments
				// after normalising slashes and trimming edge separators.
				string[] path = e.Name.Replace( '/', '\\' ).Trim( '\\' ).Split( '\\' );
				// A file directly in the base directory always counts as a change. If
				// AssemblyDirectories is null, nothing is flagged.
				if ( path.Length == 1 )
				{
					_assemblyChanged = true;
					return;
				}

				
				foreach ( string directory in directories )
				{
					string[] dirParts = directory.Replace( '/', '\\' ).Trim( '\\' ).Split( '\\' );

					// The file must lie strictly below the configured directory, matched segment
					// by segment without regard to case. For example, "plugins\a\x.dll" matches
					// "plugins" but "other\x.dll" does not. Here "detected" marks a mismatch.
					if ( path.Length > dirParts.Length )
					{
						bool detected = false;
						for ( int i = 0; i < dirParts.Length; i++ )
						{
							if ( string.Compare( path[i], dirParts[i], true ) != 0 )
							{
								detected = true;
								break;
							}
						}
						if ( detected == false )
						{
							_assemblyChanged = true;
							return;
						}
					}

				}
			}
		}

		void FileSystemWatcher_ConfigChanged(object sender, FileSystemEventArgs e)
		{
			// The flag is read at the top of the next pass, where the config file is reread.
			_configChanged = true;
		}
	}
}
