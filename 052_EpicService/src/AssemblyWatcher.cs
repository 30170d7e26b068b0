/*
 * Watches a directory tree for file changes that matter to a hosted app and reports them once
 * activity settles. SetupAssemblyWatcher starts a FileSystemWatcher whose Changed, Created and
 * Deleted events pass through a name filter. Each qualifying event starts or pushes back a
 * one-shot timer, and AssemblyChanged is raised only when that timer fires, on a timer thread and
 * with a null sender. Dispose stops the timer first, then the watcher.
 */
using System;
using System.IO;
using System.Threading;

namespace Epic.Service
{
	public delegate void OnAssemblyChanged( object sender, FileSystemEventArgs e );

	class AssemblyWatcher : IDisposable
	{
		private FileSystemWatcher      _assemblyWatcher;
		private string                 _friendlyAppName;
		private Timer                  _activeTimer;
		/// <summary>
		/// Quiet period in milliseconds: events arriving 10 s apart keep deferring the report until
		/// 15 s pass with none.
		/// </summary>
		private const int              WaitForChangesTime = 15000;
		private object                 _timerLock = new object();
		private bool                   _isDisposed;
		private object                 _disposeLock = new object();

		public AssemblyWatcher()
		{
		}

		public void SetupAssemblyWatcher( string friendlyAppName, string applicationBase )
		{
			// The flag is checked again inside the lock, so a Dispose that races with setup is
			// never followed by a new watcher.
			if ( _isDisposed )
				return;
			lock ( _disposeLock )
			{
				if ( _isDisposed )
					return;
				// Lowercased; the event filter lowercases each file name before comparing it with
				// this value.
				_friendlyAppName  = friendlyAppName.ToLower();
				_assemblyWatcher = new FileSystemWatcher( applicationBase );
				_assemblyWatcher.IncludeSubdirectories = true;
				_assemblyWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
				_assemblyWatcher.Changed      += new FileSystemEventHandler( OnAssemblyChanged );
				_assemblyWatcher.Deleted      += new FileSystemEventHandler( OnAssemblyChanged );
				_assemblyWatcher.Created      += new FileSystemEventHandler( OnAssemblyChanged );
				_assemblyWatcher.EnableRaisingEvents = true;
			}
		}

		public void Dispose()
		{
			lock ( _timerLock )
			{
				if ( _activeTimer != null )
				{
					_activeTimer.Dispose();
					_activeTimer = null;
				}
			}
			if ( _isDisposed )
				return;
			lock ( _disposeLock )
			{
				if ( _isDisposed )
					return;

				_assemblyWatcher.Dispose();
				_assemblyWatcher = null;

				_isDisposed = true;
			}
		}

		private void OnAssemblyChanged(object source, FileSystemEventArgs e)
		{
			if ( e == null || e.Name == null ) // the filename can apparently be null sometimes
				return;

			// Anything under the top-level cache folder is ignored; hosts keep their per-instance
			// cache folders there.
			if ( e.Name.StartsWith( @"cache\" ) )
				return;

			// The .dll test is case-sensitive. Any other name counts only if its lowercased form
			// ends with the app name, or with that name plus ".config".
			if ( ! e.Name.EndsWith( ".dll" ) )
			{
				if ( _friendlyAppName == null )
					return;
				string name = e.Name.ToLower();
				if ( ! (name.EndsWith( _friendlyAppName ) || name.EndsWith( _friendlyAppName + ".config" )) )
					return;
			}

			lock ( _timerLock )
			{
				if ( _activeTimer == null )
				{
					// The timer keeps the first qualifying event as its state, so that event's
					// arguments are reported even after later events reset the delay.
					_activeTimer = new Timer( new TimerCallback( OnAssemblyChangedTimer ), e, WaitForChangesTime, Timeout.Infinite );
					return;
				}
				_activeTimer.Change( WaitForChangesTime, Timeout.Infinite );
			}
		}

		private void OnAssemblyChangedTimer( object state )
		{
			lock ( _timerLock )
			{
				if ( _activeTimer != null )
				{
					_activeTimer.Dispose();
					_activeTimer = null;
				}
			}
			// A timer callback already under way when Dispose ran still reaches this point, so the
			// flag suppresses the report.
			if ( _isDisposed )
				return;
			if ( AssemblyChanged != null )
				AssemblyChanged( null, state as FileSystemEventArgs );
		}

		public event OnAssemblyChanged AssemblyChanged;
	}
}
