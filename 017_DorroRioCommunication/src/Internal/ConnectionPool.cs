using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Properties;
using DorroRio.Diagnostics;
using DorroRio;

namespace DorroRio.Communication.Internal
{
	/// <summary>
	/// Manages a pool of connections.
	/// </summary>
	internal sealed class ConnectionPool : IDisposable
	{
		/// <summary>
		/// This lock guards both lists, the remembered login fields and _nonPooledConnection.
		/// Monitor locks are reentrant, so Login, SetBackgroundUser and Logout can hold it while
		/// GetConnection, Release and ReturnToPool take it again on the same thread.
		/// </summary>
		private readonly object _lockObject = new object();
		private readonly object _lockTimer = new object();
		private readonly object _lockUsedConnectionCleanup = new object();
		private readonly ConnectionManager _connectionManager;
		private readonly EnvironmentConfig _connectionConfiguration;
		private readonly ConnectionOptions _connectionOptions;

		private string _userId;
		private string _loggedInUser;
		private byte[] _passwordBytes;
		private string _application;
		private string _module;

		private int _maxConnectionCountOverride;
		private List<InternalConnection> _idleConnections;
		private Connection _nonPooledConnection;
		private System.Threading.Timer _closeTimer;
		private readonly TimeSpan _closeTimerInterval = new TimeSpan(0, 0, 30);
		private readonly TimeSpan _idleLifetime;
		private readonly TimeSpan _maximumLifetime;
		private bool _disposed;
		private readonly Timer _keepAliveTimer;
		private int _keepAliveInterval;
		private readonly int _maxConnections;
		private readonly int _maxIdleConnections;
		private List<ConnectionAndCommands> _usedConnections;
		/// <summary>
		/// One permit is taken for each connection handed out and given back when it is returned or
		/// found collected; idle connections hold none. A cap from OverrideMaxOpenConnectionCount
		/// is enforced by holding permits back.
		/// </summary>
		private readonly SemaphoreSlim _availableConnections;

		private EnvironmentPauseStatus _lastKnownEnvironmentPauseStatus;
		/// <summary>
		/// Starting at construction time makes the check after the lock find the cache expired, so
		/// the first call fetches from the server.
		/// </summary>
		private DateTime _lastKnownEnvironmentPauseStatusExpiresAt = DateTime.UtcNow;
		private readonly object _lastKnownEnvironmentPauseStatusLock = new object();

		/// <summary>
		/// Gets the number of idle connections
		/// </summary>
		public int IdleConnectionCount
		{
			get
			{
				if (_disposed) return 0;

				return _idleConnections.Count;
			}
		}

		/// <summary>
		/// Gets the number of used connections
		/// </summary>
		public int UsedConnectionCount
		{
			get
			{
				if (_disposed) return 0;

				return _usedConnections.Count;
			}
		}

		/// <summary>
		/// Gets or sets the temporary maximum open connection count.
		/// </summary>
		internal int MaxConnectionCountOverride
		{
			get
			{
				if (_disposed) return 0;

				return _maxConnectionCountOverride;
			}
			private set
			{
				_maxConnectionCountOverride = value;
			}
		}

		/// <summary>
		/// Gets the number of available connections.
		/// </summary>
		internal int AvailableConnectionCount
		{
			get
			{
				if (_disposed) return 0;

				return _availableConnections.CurrentCount;
			}
		}

		/// <summary>
		/// Gets the maximum open connection count;
		/// </summary>
		internal int MaxConnectionCount
		{
			get
			{
				if (_disposed) return 0;

				return _maxConnections;
			}
		}

		/// <summary>
		/// Gets the connection manager that owns this pool.
		/// </summary>
		internal ConnectionManager ConnectionManager
		{
			get
			{
				return _connectionManager;
			}
		}

		/// <summary>
		/// Gets whether this pool has been disposed.
		/// </summary>
		internal bool Disposed
		{
			get
			{
				return _disposed;
			}
		}

		internal ConnectionPool(ConnectionManager connectionManager, EnvironmentConfig connectionConfiguration, ConnectionOptions connectionOptions)
		{
			_connectionManager = connectionManager;
			_connectionConfiguration = connectionConfiguration;
			_connectionOptions = connectionOptions;

			if (_connectionManager.PoolingEnabled)
			{
				_maxConnections = connectionConfiguration.PooledMaximumOpenConnections;
				// Out-of-range settings are clamped: below 1 falls back to 200, above 1000 is
				// capped at 1000. The semaphore is sized from this value, and it is the divisor in
				// the percentage check in RemoveUsedConnection, so it must stay at least 1.
				if (_maxConnections < 1)
				{
					_maxConnections = 200;
				}
				else if (_maxConnections > 1000)
				{
					_maxConnections = 1000;
				}

				_idleConnections = new List<InternalConnection>();
				_usedConnections = new List<ConnectionAndCommands>();
				_availableConnections = new SemaphoreSlim(_maxConnections);

				// Configured seconds become a TimeSpan; for example, 300 gives five minutes. A
				// value of 0 makes every idle connection expire at the next check.
				_idleLifetime = new TimeSpan(0, 0, connectionConfiguration.PooledMaximumIdleSeconds);
				_maximumLifetime = new TimeSpan(0, 0, connectionConfiguration.PooledMaximumLifetimeSeconds);
				// Both timers start dormant. The close timer is started by GetConnection, and the
				// keep-alive timer when the first connection goes idle. With pooling off, neither
				// the timers nor the lists are created and only _nonPooledConnection is used.
				_closeTimer = new System.Threading.Timer(CloseTimerCallback, null, Timeout.Infinite, Timeout.Infinite);
				_keepAliveTimer = new System.Threading.Timer(KeepAliveTimerCallback, null, Timeout.Infinite, Timeout.Infinite);

				_maxIdleConnections = connectionConfiguration.PooledMaximumIdleConnections;
				// A negative setting falls back to 20. A setting of 0 is kept, and ReturnToPool
				// then closes every connection instead of pooling it.
				if (_maxIdleConnections < 0)
				{
					_maxIdleConnections = 20;
				}
			}
		}

		internal EnvironmentPauseStatus GetEnvironmentPauseStatus(bool cachedValueOk)
		{
			EnvironmentPauseStatus status = _lastKnownEnvironmentPauseStatus;
			if (status != null)
			{
				// When the caller accepts a cached value and the last status was neither paused
				// nor pausing soon, it is returned however old it is. Otherwise a status is reused
				// only for one second after it was fetched.
				if (cachedValueOk && !status.IsPaused && !status.IsPausingSoon)
				{
					return status;
				}

				if (DateTime.UtcNow < _lastKnownEnvironmentPauseStatusExpiresAt)
				{
					return status;
				}
			}

			Connection connection = null;
			bool lockTaken = false;
			try
			{
				// only allow a single thread to call the server at a time, other threads will have to wait
				lockTaken = Monitor.TryEnter(_lastKnownEnvironmentPauseStatusLock, 1000);

				// other threads blocked until this lock is released may find the status has already been updated
				if (DateTime.UtcNow < _lastKnownEnvironmentPauseStatusExpiresAt)
				{
					return _lastKnownEnvironmentPauseStatus;
				}

				// The status is read over a pool connection, which takes a permit like any other
				// caller and is released in the finally.
				connection = GetConnection(false);
				_lastKnownEnvironmentPauseStatus = connection.GetEnvironmentPauseStatus();
				_lastKnownEnvironmentPauseStatusExpiresAt = DateTime.UtcNow.AddSeconds(1);

				return _lastKnownEnvironmentPauseStatus;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(_lastKnownEnvironmentPauseStatusLock);
				}
				try
				{
					connection?.Release();
				}
				catch
				{
					// Ignore errors from releasing connection - if releasing fails, we want to preserve the original exception
				}
			}
		}

		// used by the Connection.NewConnection method to return it's connection to the pool
		internal void ReturnToPool(Connection connection)
		{
			ReturnToPool(connection, false);
		}

		// used by the Connection.Release method to return it's connection to the pool
		internal void ReturnToPool(Connection connection, bool skipResettingWorkstationId)
		{
			// Four cases: pool disposed, connection already closed, pooling off, and an open
			// connection to put back. In the closed case only the bookkeeping and the permit are
			// handled.
			if (_disposed)
			{
				if (connection.State == ConnectionState.Open)
				{
					// the connection that we are called to return to the pool is still open, but the pool has been disposed
					Connection.OnClosing(connection, new ConnectionClosingEventArgs("POOL-DISPOSED"));
				}

				// need to set this null so releasing the connection does not attempt to use the pool, which would only result in an exception
				connection.InternalConnection.ConnectionPool = null;

				connection.InternalConnection.Close(false);
				Connection.OnClosed(connection, new ConnectionClosedEventArgs("POOL-DISPOSED"));
			}
			else if (connection.State != ConnectionState.Open)
			{
				if (!_connectionManager.PoolingEnabled)
				{
					lock (_lockObject)
					{
						_nonPooledConnection = null;
					}
				}
				else
				{
					RemoveUsedConnection(connection);
				}
			}
			else if (!_connectionManager.PoolingEnabled)
			{
				// without pooling the shared connection is simply closed
				Connection.OnClosing(connection, new ConnectionClosingEventArgs("RELEASED"));
				connection.InternalConnection.Close(false);
				Connection.OnClosed(connection, new ConnectionClosedEventArgs("CLOSED"));

				lock (_lockObject)
				{
					if (ReferenceEquals(connection, _nonPooledConnection))
					{
						_nonPooledConnection = null;
					}
				}
			}
			else
			{
				// notify any event handlers listening for the connection closing, passing a reason for why the connection is being closed
				Connection.OnClosing(connection, new ConnectionClosingEventArgs("RETURN-TO-POOL"));

				// check to see if the connection has exceeded its maximum lifetime, and if so close the connection instead of returning it to the pool
				DateTime currentDateTime = DateTime.Now;
				DateTime dateTimeConnectionOpened = connection.InternalConnection.TimeOpened;
				// Local time is used here, as in every other lifetime and idle check in this
				// class, and TimeAddedToPool is stamped with DateTime.Now below. A maximum
				// lifetime of 0 seconds makes this true on every return, so no connection is ever
				// pooled.
				if (DateTime.Compare(dateTimeConnectionOpened.Add(_maximumLifetime), currentDateTime) <= 0)
				{
					connection.InternalConnection.Close(false);
					// notify any event handlers listening for the connection closed, passing a reason for why the connection was closed
					Connection.OnClosed(connection, new ConnectionClosedEventArgs("LIFETIME-EXCEEDED"));
					RemoveUsedConnection(connection);
					return;
				}

				// notify any event handlers listening for the connection closed, passing a reason for why the connection was closed
				Connection.OnClosed(connection, new ConnectionClosedEventArgs("RETURN-TO-POOL"));

				bool closingConnection = false;
				lock (_lockObject)
				{
					RemoveUsedConnection(connection);

					// Above the idle limit the connection is closed instead of pooled. Its permit
					// was already given back by RemoveUsedConnection.
					if (_idleConnections.Count >= _maxIdleConnections)
					{
						// if the idle connections is at max there is nothing more to do, we can just allow this connection to be removed since it is not shared and no one has a reference to it still
						closingConnection = true;
					}
					else
					{
						// update the connection time added to the idle pool
						connection.InternalConnection.TimeAddedToPool = DateTime.Now;

						// verify the user id of the logged in user for the connection being added to the connection pool matches the logged in user the user expects
						if (connection.ClientInfo.LoggedInUserId != _loggedInUser)
						{
							// The connection's user differs from the pool's remembered user, so it
							// is brought back to that user before pooling. A background user is
							// tried first, then the stored Login credentials, else a logout. A
							// failed re-login closes the connection rather than pooling one logged
							// in as someone else.
							if (_application != null)
							{
								// logged in using SetBackgroundUser, so change connection to this user
								LoginResult loginResult = null;
								try
								{
									// do not throw an exception, the login results will be checked below to communicate the try catch error
									loginResult = connection.SetBackgroundUser(_application, _module, true);
								}
								catch
								{
									// ignore errors here, the login results will be checked below to communicate the try catch error
								}

								if (loginResult == null || loginResult.Result != LoginStatus.Success)
								{
									// the call to SetBackgroundUser failed, so close the connection
									// this error should not normally happen
									closingConnection = true;
								}
								else
								{
									// make sure the .net object for this connection saves state data before the next command
									connection.InternalConnection.SaveStateNextCommand = true;
								}
							}
							else if (_userId != null)
							{
								// logged in using Login, so change connection to this user
								LoginResult loginResult = null;
								try
								{
									// do not throw an exception, the login results will be checked below to communicate the try catch error
									loginResult = Authentication.LoginForConnectionPool(connection, _userId, DecryptValue(_passwordBytes));
								}
								catch
								{
									// ignore errors here, the login results will be checked below to communicate the try catch error
								}

								if (loginResult == null || loginResult.Result != LoginStatus.Success)
								{
									// the call to LoginForConnectionPool failed, so close the connection
									// this error should not normally happen
									closingConnection = true;
								}
								else
								{
									// make sure the .net object for this connection saves state data before the next command
									connection.InternalConnection.SaveStateNextCommand = true;
								}
							}
							else
							{
								// not logged in via Login or SetBackgroundUser
								// still need to logout to keep in sync client-side and server-side
								try
								{
									// do not throw an exception, this is ok
									// release using true to keep the connection open
									connection.Logout(true);

									// make sure the .net object for this connection saves state data before the next command
									connection.InternalConnection.SaveStateNextCommand = true;
								}
								catch
								{
									closingConnection = true;
								}
							}
						}

						if (!closingConnection)
						{
							if (!skipResettingWorkstationId)
							{
								// An already validated workstation ID is reused as it is.
								// Otherwise the manager's ID is set through the connection, and
								// the value the connection ends up with becomes the validated one.
								if (!string.IsNullOrEmpty(_connectionManager.ValidatedWorkstationId))
								{
									connection.ClientInfo.WorkstationId = _connectionManager.ValidatedWorkstationId;
								}
								else
								{
									connection.WorkstationId = _connectionManager.WorkstationId;
									_connectionManager.ValidatedWorkstationId = connection.WorkstationId;
								}
							}

							// The wrapper sends one last keep-alive and its own timer is stopped,
							// because the pool's keep-alive timer takes over while the connection
							// sits idle.
							connection.SendKeepAlive();
							connection.DisableKeepAliveTimer();
							InternalConnection internalConnection = connection.InternalConnection;
							connection.Dispose(false);

							// need to assign the connection wrapper object in the internal connection to null, otherwise the timers that are no longer disabled will still keep the managed and dll mosafire alive
							internalConnection.ConnectionWrapper = null;

							_idleConnections.Add(internalConnection);

							// The pool timer runs only while the list is non-empty, so it is
							// started when the list goes from empty to one entry, using that
							// connection's interval.
							if (_idleConnections.Count == 1)
							{
								EnableKeepAliveTimer(internalConnection.ClientInfo.KeepAliveInterval);
							}
						}
					}
				}

				// close the connection now if needed
				if (closingConnection)
				{
					// Closed after the lock is released, so the close does not hold _lockObject.
					connection.InternalConnection.Close(false);
				}
			}
		}

		/// <summary>
		/// The interval is in seconds; for example, 60 becomes 60000 ms for both the due time and
		/// the period. Zero or a negative value leaves the timer as it is.
		/// </summary>
		private void EnableKeepAliveTimer(int keepAliveInterval)
		{
			if ((_keepAliveTimer != null) && (keepAliveInterval > 0))
			{
				_keepAliveInterval = keepAliveInterval * 1000;
				_keepAliveTimer.Change(_keepAliveInterval, _keepAliveInterval);
			}
		}

		private void DisableKeepAliveTimer()
		{
			// This does nothing unless the timer was started at least once with a positive
			// interval.
			if ((_keepAliveTimer != null) && (_keepAliveInterval > 0))
			{
				_keepAliveTimer.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}

		// called from the connection producing threads to better support connection pool clean up when the connection is closed/returned to pool without being explicitly disposed
		private void RemoveUsedConnection(Connection connection)
		{
			if (connection != null)
			{
				lock (_lockObject)
				{
					for (int i = _usedConnections.Count - 1; i >= 0; i--)
					{
						ConnectionAndCommands connectionAndCommands = _usedConnections[i];
						if (connectionAndCommands.ConnectionReference.Target == connection)
						{
							_usedConnections.RemoveAt(i);
							break;
						}
					}
				}

				// release the connection so the semaphore is updated to show an additional connection is available
				int currentCount = 0;
				// With no cap, every returned connection gives back one permit. Under a cap, a
				// permit is given back only while fewer than the cap are free, so returns never
				// push the free count above the cap; otherwise the permit stays held back and the
				// count is only read.
				try
				{
					// no max connection override
					if (MaxConnectionCountOverride < 1)
					{
						currentCount = _availableConnections.Release();
					}
					else if (AvailableConnectionCount < MaxConnectionCountOverride)
					{
						// max connection override will still be preserved
						currentCount = _availableConnections.Release();
					}
					else
					{
						// simply record the count at this point in time
						currentCount = _availableConnections.CurrentCount;
					}
				}
				catch (ObjectDisposedException e)
				{
					throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, e);
				}

				// if more than 80% of the available has been used, try to clear any terminated used connections
				// this is to lessen the need to wait while timeout and clean up runs
				if (((100 * currentCount) / _maxConnections) < 20)
				{
					// The percentage is integer arithmetic on the permits still free against the
					// full maximum, ignoring any cap. Example: with a maximum of 200, 39 free
					// gives 3900 / 200 = 19, which triggers the sweep; 40 free gives exactly 20,
					// which does not.
					ClearTerminatedUsedConnections();
				}
			}
		}

		/// <summary>
		/// Called when the <see cref="ConnectionManager"/> is disposed to handle closing the <see cref="Connection"/>s and releasing the <see cref="InternalConnection"/>s.
		/// </summary>
		public void Dispose()
		{
			if (!_disposed)
			{
				// Set first, so the ReturnToPool calls made by the releases below take the
				// disposed branch and close connections instead of pooling them.
				_disposed = true;

				if (_keepAliveTimer != null)
				{
					_keepAliveTimer.Dispose();
				}

				if (!_connectionManager.PoolingEnabled)
				{
					if (_nonPooledConnection != null)
					{
						lock (_lockObject)
						{
							_nonPooledConnection.Release();
						}
					}
				}
				else
				{
					lock (_lockObject)
					{
						if (_closeTimer != null)
						{
							_closeTimer.Dispose();
							_closeTimer = null;
						}

						// close all idle connections (connections that await reuse in the connection pool)
						foreach (InternalConnection internalConnection in _idleConnections)
						{
							Connection connection = new Connection(internalConnection);
							connection.Release();
						}
						// Both lists are nulled here, which is why the count properties check
						// _disposed and the callbacks check for null before using them.
						_idleConnections = null;

						// release connections that are still being used, so they will dispose themselves after they are garbage collected
						foreach (ConnectionAndCommands connectionAndCommands in _usedConnections)
						{
							if (connectionAndCommands.ConnectionReference.IsAlive)
							{
								((Connection)connectionAndCommands.ConnectionReference.Target).Release();
							}
						}
						_usedConnections = null;
					}
				}

				// need to dispose the semaphore, otherwise the native handle will remain in memory
				if (_availableConnections != null)
				{
					// Disposed last. Later Wait or Release calls throw ObjectDisposedException,
					// which the pool rethrows as InvalidOperationException.
					_availableConnections.Dispose();
				}
			}
		}

		/// <summary>
		/// Handles sending a keep alive heartbeat, but only if there are idle connections; no need to send the keep alive if there are open connections.
		/// </summary>
		/// <param name="sender">The state provided when created.</param>
		private void KeepAliveTimerCallback(object sender)
		{
			lock (_lockObject)
			{
				// A tick can already be running when Dispose nulls the list.
				if (_idleConnections != null && _idleConnections.Count > 0)
				{
					for (int i = _idleConnections.Count - 1; i >= 0; i--)
					{
						InternalConnection ic = _idleConnections[i];

						try
						{
							// A connection whose keep-alive throws is taken off the idle list, so
							// it is never handed out.
							ic.SendKeepAlive();
						}
						catch
						{
							// remove the connection from the list of idle connections
							_idleConnections.RemoveAt(i);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles closing idle connections after failing to reuse, and removing references to used connections that have been GC'd after using and releasing back to the pool.
		/// </summary>
		/// <param name="state">The state provided when created.</param>
		private void CloseTimerCallback(object state)
		{
			// TryEnter without a timeout makes a tick that finds the previous one still running
			// skip rather than queue up.
			if (Monitor.TryEnter(_lockTimer))
			{
				try
				{
					// Clean up connections
					ConnectionCleanup();
				}
				finally
				{
					Monitor.Exit(_lockTimer);
				}
			}
		}

		internal void ConnectionCleanup()
		{
			// Order: sweep collected connections, move expired idle ones out under the lock, stop
			// the timer if nothing is left, then close the removed ones outside any lock.
			ClearTerminatedUsedConnections();

			Dictionary<InternalConnection, string> connectionsToClose = new Dictionary<InternalConnection, string>();
			ClearOldIdleConnections(connectionsToClose);

			// stops the close timer from constantly callback if all connections have been closed
			lock (_lockObject)
			{
				if (_usedConnections != null && _usedConnections.Count == 0 &&
					_idleConnections != null && _idleConnections.Count == 0 &&
					_closeTimer != null)
				{
					_closeTimer.Change(Timeout.Infinite, Timeout.Infinite);
				}
			}

			CloseOldIdleConnections(connectionsToClose);
		}

		private static void CloseOldIdleConnections(Dictionary<InternalConnection, string> connectionsToClose)
		{
			if (connectionsToClose == null || connectionsToClose.Count < 1)
			{
				return;
			}

			// close non-disposed connections to terminate any active queries or scripts on the server and release the server resources
			foreach (KeyValuePair<InternalConnection, string> keyValuePair in connectionsToClose)
			{
				InternalConnection internalConnection = keyValuePair.Key;
				Connection connection = new Connection(internalConnection);
				Connection.OnClosing(connection, new ConnectionClosingEventArgs(keyValuePair.Value));
				connection.InternalConnection.Close(false);
				Connection.OnClosed(connection, new ConnectionClosedEventArgs(keyValuePair.Value));
			}
		}

		private void ClearTerminatedUsedConnections()
		{
			// If another sweep is already running, this call returns at once.
			if (Monitor.TryEnter(_lockUsedConnectionCleanup))
			{
				List<CommandHistory> commandHistories;
				try
				{
					commandHistories = new List<CommandHistory>();

					lock (_lockObject)
					{
						if (_usedConnections == null || _usedConnections.Count < 1)
						{
							// there are no used connections for the manager, simply exit this method
							return;
						}

						int connectionsCleared = 0;

						// perform a backward loop to allow removing connections and maintaining the loop
						for (int i = _usedConnections.Count - 1; i >= 0; i--)
						{
							ConnectionAndCommands connectionAndCommands = _usedConnections[i];

							// check to see if the connection was GC'd, then remove the now not-alive connection to set up for future cleanup
							if (!connectionAndCommands.ConnectionReference.IsAlive)
							{
								CommandHistory commandHistory = connectionAndCommands.CommandHistory;
								if (commandHistory != null)
								{
									// Try to match to a command history we've already created to keep things better organized
									bool matchFound = false;
									foreach (CommandHistory commandHistoryTemp in commandHistories)
									{
										// Identical histories are folded into one entry with a
										// count, so many leaks from the same code are reported
										// once.
										if (commandHistoryTemp.Equals(commandHistory))
										{
											commandHistoryTemp.Count++;
											matchFound = true;
											break;
										}
									}

									if (!matchFound)
									{
										// Command history didn't match the previous ones we've seen, so save it for reporting the unreleased connections
										commandHistories.Add(commandHistory);
									}
								}

								_usedConnections.RemoveAt(i);
								connectionsCleared++;
							}
						}

						// only need to release if any connections were removed from the list
						if (connectionsCleared > 0)
						{
							try
							{
								// no max connection override
								if (MaxConnectionCountOverride < 1)
								{
									_availableConnections.Release(connectionsCleared);
								}
								else
								{
									// release the semaphore to the user's max connection override count
									int remainingConnectionCount = _availableConnections.CurrentCount + _usedConnections.Count;
									// Under a cap, the release is limited so that free plus used
									// stays at or below the cap. Example: cap 50, 5 free and 40
									// still in use after clearing 3 gives 50 - 45 = 5 of room, so
									// Min(3, 5) = 3 are released.
									int availableCount = Math.Max(0, MaxConnectionCountOverride - remainingConnectionCount);
									if (availableCount > 0)
									{
										_availableConnections.Release(Math.Min(connectionsCleared, availableCount));
									}
								}
							}
							catch (ObjectDisposedException e)
							{
								throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, e);
							}
						}
					} // end: lock _lockObject
				}
				finally
				{
					Monitor.Exit(_lockUsedConnectionCleanup);
				}

				// Notify consumer about connections that were not properly released
				// Note that we've released the lock already, so this call can't block connection pooling.
				if (commandHistories != null && commandHistories.Count > 0)
				{
					// Raised after both locks are released, so a slow handler cannot stall
					// pooling.
					_connectionManager.OnUnreleasedConnectionsTerminated(commandHistories);
				}
			} // end: TryEnter _lockUsedConnectionCleanup
		}

		private void ClearOldIdleConnections(Dictionary<InternalConnection, string> connectionsToClose)
		{
			DateTime currentDateTime = DateTime.Now;

			lock (_lockObject)
			{
				if (_idleConnections == null || _idleConnections.Count < 1)
				{
					// there are no idle connections for the manager, simply exit this method
					return;
				}

				// after the connection has been closed once, do not check anymore connections for the idle or maximum lifetime reasons
				// this is needed so that all connections before this one have been closed as well
				bool firstCheckedConnectionClosed = false;

				// perform a backward loop to allow removing connections and maintaining the loop
				for (int i = _idleConnections.Count - 1; i >= 0; i--)
				{
					// Idle connections are appended on return and taken from the end, so the list
					// runs from oldest-added to newest. Scanning from the newest, the first one
					// past the idle limit means every earlier entry was added even earlier, so all
					// of those are removed without further checks.
					InternalConnection internalConnection = _idleConnections[i];

					if (!firstCheckedConnectionClosed)
					{
						// check to see if the connection has exceeded its maximum "idle" lifetime, and if so close the connection
						DateTime timeAddedToPool = internalConnection.TimeAddedToPool;
						if (DateTime.Compare(timeAddedToPool.Add(_idleLifetime), currentDateTime) <= 0)
						{
							firstCheckedConnectionClosed = true;
						}
					}

					if (firstCheckedConnectionClosed)
					{
						connectionsToClose.Add(internalConnection, "IDLE-LIMIT-EXCEEDED");
						_idleConnections.RemoveAt(i);
					}
					else
					{
						// check to see if the connection has exceeded its maximum lifetime, and if so close the connection
						DateTime timeConnectionOpened = internalConnection.TimeOpened;
						if (DateTime.Compare(timeConnectionOpened.Add(_maximumLifetime), currentDateTime) <= 0)
						{
							connectionsToClose.Add(internalConnection, "LIFETIME-EXCEEDED");
							_idleConnections.RemoveAt(i);
						}
					}
				}

				// disable the keep alive timer if no more idle connections
				if (_idleConnections.Count == 0)
				{
					DisableKeepAliveTimer();
				}
			}
		}

		/// <summary>
		/// Called by the <see cref="ConnectionManager"/> to login all available <see cref="Connection"/>s in the pool to the specified user or verify only the default user, this call will be ignored if the pool has been disposed.
		/// </summary>
		/// <param name="userId">The user ID to log in, or null to verify the default user.</param>
		/// <param name="password">The password to log in with, this can be null and will be ignored if <paramref name="userId"/> is null.</param>
		internal LoginResult Login(string userId, string password)
		{
			lock (_lockObject)
			{
				if (_disposed) throw new ObjectDisposedException("ConnectionPool");

				// there are no existing idle connections already in the pool, so simply acquire a new one and perform login
				if (!_connectionManager.PoolingEnabled)
				{
					// Without pooling, the shared connection is logged in directly and kept open;
					// it is not released here.
					Connection newConnection = GetConnection(true);
					LoginResult loginResult = Authentication.LoginForConnectionPool(newConnection, userId, password);
					if (loginResult.Result == LoginStatus.Success)
					{
						// remember values to be used if a user logs off, then logs in again later
						_userId = userId;
						_loggedInUser = loginResult.UserCode;
						_passwordBytes = EncryptValue(password);
					}

					return loginResult;
				}
				else
				{
					Connection lastConnection = null;

					try
					{
						// This first connection may itself be a reused idle one, which
						// GetConnection takes off the idle list before the loop below runs.
						lastConnection = GetConnection(true);
						LoginResult loginResult = Authentication.LoginForConnectionPool(lastConnection, userId, password);
						if (loginResult.Result == LoginStatus.Success)
						{
							// make sure the .net object for this connection saves state data before the next command
							lastConnection.InternalConnection.SaveStateNextCommand = true;

							// now perform login on the idle connections
							LoginResult tempLoginResult = null;
							for (int i = _idleConnections.Count - 1; i >= 0; i--)
							{
								InternalConnection ic = _idleConnections[i];
								Connection c = new Connection(ic);

								try
								{
									// do not throw an exception, the login results will be checked below to communicate the try catch error
									tempLoginResult = Authentication.LoginForConnectionPool(c, userId, password);

									// On failure, the idle entries after i were logged in by
									// earlier iterations, so they are logged out again, as is
									// lastConnection. Entries before i were never touched.
									if (tempLoginResult.Result != LoginStatus.Success)
									{
										// an error has occurred for an idle connection - set all the remaining connections back to not logged in since the flow cannot continue, return the connection, and return the results
										for (int j = _idleConnections.Count - 1; j > i; j--)
										{
											c = new Connection(_idleConnections[j]);
											c.Logout(true);
											// make sure the .net object for this connection saves state data
											c.InternalConnection.SaveStateNextCommand = true;
										}

										// set the connection back to not logged in since the flow cannot continue, return the connection, and return the results
										lastConnection.Logout(true);

										// make sure the .net object for this connection saves state data
										lastConnection.InternalConnection.SaveStateNextCommand = true;

										// set the login result so a logged in user will not be set below
										loginResult = tempLoginResult;

										// exit the for loop so this connection will be returned to the pool
										break;
									}
									else
									{
										// make sure the .net object for this connection saves state data before the next command
										ic.SaveStateNextCommand = true;
									}
								}
								catch
								{
									// an exception has occurred for an idle connection performing login, so close that connection and remove it from the pool
									ic.Close(false);
									// will be disposed with the pool
									_idleConnections.RemoveAt(i);
								}
							}

							// verify that the login results were successful before logging in the connection pool with the user, or exit the method
							if (loginResult.Result == LoginStatus.Success)
							{
								// remember values to be used if a user logs off, then logs in again later
								_userId = userId;
								_loggedInUser = loginResult.UserCode;
								_passwordBytes = EncryptValue(password);
							}
						}

						// The credentials are stored before the finally releases lastConnection,
						// so ReturnToPool compares that connection against the new user. On
						// failure the remembered user stays as it was. The password is kept only
						// as the bytes from EncryptValue and is decrypted whenever a new or
						// returned connection must be logged in again.
						return loginResult;
					}
					finally
					{
						if (lastConnection != null)
						{
							lastConnection.Release();
						}
					}
				} // end: _connectionManager.PoolingEnabled
			} // end: lock
		}

		/// <summary>
		/// Called by the <see cref="ConnectionManager"/> to set all available Connections in the pool to a background user, this call will be ignored if the pool has been disposed.
		/// </summary>
		/// <param name="application">The background user application name.</param>
		/// <param name="module">The background user module name.</param>
		internal LoginResult SetBackgroundUser(string application, string module)
		{
			// This follows the same flow as Login but with a background user. Wherever a
			// connection is logged in again, the background user is checked before the Login
			// credentials.
			lock (_lockObject)
			{
				if (_disposed) throw new ObjectDisposedException("ConnectionPool");

				// there are no existing idle connections already in the pool, so simply acquire a new one and perform login
				if (!_connectionManager.PoolingEnabled)
				{
					Connection newConnection = GetConnection(true);
					LoginResult loginResult = newConnection.SetBackgroundUser(application, module, true);
					if (loginResult.Result == LoginStatus.Success)
					{
						// remember values to be used if a user logs off, then logs in again later
						_application = application;
						_module = module;
						_loggedInUser = loginResult.UserCode;
					}

					return loginResult;
				}
				else
				{
					Connection lastConnection = null;

					try
					{
						lastConnection = GetConnection(true);
						LoginResult loginResult = lastConnection.SetBackgroundUser(application, module, true);

						if (loginResult.Result == LoginStatus.Success)
						{
							// make sure the .net object for this connection saves state data before the next command
							lastConnection.InternalConnection.SaveStateNextCommand = true;

							// now perform login on the idle connections
							LoginResult tempLoginResult = null;
							for (int i = _idleConnections.Count - 1; i >= 0; i--)
							{
								InternalConnection ic = _idleConnections[i];
								Connection c = new Connection(ic);

								try
								{
									// do not throw an exception, the login results will be checked below to communicate the try catch error
									tempLoginResult = c.SetBackgroundUser(application, module, true);

									if (tempLoginResult.Result != LoginStatus.Success)
									{
										// an error has occurred for an idle connection - set all the remaining connections back to not logged in since the flow cannot continue, return the connection, and return the results
										for (int j = _idleConnections.Count - 1; j > i; j--)
										{
											c = new Connection(_idleConnections[j]);
											c.Logout(true);
											// make sure the .net object for this connection saves state data
											c.InternalConnection.SaveStateNextCommand = true;
										}

										// set the connection back to not logged in since the flow cannot continue, return the connection, and return the results
										lastConnection.Logout(true);

										// make sure the .net object for this connection saves state data
										lastConnection.InternalConnection.SaveStateNextCommand = true;

										// set the login result so a logged in user will not be set below
										loginResult = tempLoginResult;

										// exit the for loop so this connection will be returned to the pool
										break;
									}
									else
									{
										// make sure the .net object for this connection saves state data before the next command
										ic.SaveStateNextCommand = true;
									}
								}
								catch
								{
									// an exception has occurred for an idle connection performing login, so close that connection and remove it from the pool
									ic.Close(false);
									// will be disposed with the pool
									_idleConnections.RemoveAt(i);
								}
							}

							// verify that the login results were successful before logging in the connection pool with the user, or exit the method
							if (loginResult.Result == LoginStatus.Success)
							{
								// remember values to be used if a user logs off, then logs in again later
								_application = application;
								_module = module;
								_loggedInUser = loginResult.UserCode;
							}
						}

						return loginResult;
					}
					finally
					{
						if (lastConnection != null)
						{
							lastConnection.Release();
						}
					}
				} // end: _connectionManager.PoolingEnabled
			} // end: lock
		}

		internal void ResetMaxOpenConnectionCount()
		{
			if (_disposed) throw new ObjectDisposedException("ConnectionPool");
			// Checked again inside the lock, so a reset or override made by another thread in
			// between is seen.
			if (MaxConnectionCountOverride == 0) return;

			lock (_lockObject)
			{
				if (MaxConnectionCountOverride == 0) return;

				// if overriding from a LOWER number to a HIGHER number
				// want the amount of used connections remaining plus the additional connections
				// need to release the difference so that the total available is at the original max count
				int remainingConnectionCount = _maxConnections - _availableConnections.CurrentCount - _usedConnections.Count;
				// The difference is what the cap was holding back. Example: with a maximum of 200,
				// 10 free permits and 10 connections in use, 200 - 10 - 10 = 180 permits are
				// released.
				if (remainingConnectionCount > 0)
				{
					_availableConnections.Release(remainingConnectionCount);
				}

				MaxConnectionCountOverride = 0;
			}
		}

		internal void OverrideMaxOpenConnectionCount(int maxOpenConnectionOverride)
		{
			if (_disposed) throw new ObjectDisposedException("ConnectionPool");
			// Valid range is 1 to _maxConnections. A value equal to the maximum is the same as
			// removing the cap.
			if (maxOpenConnectionOverride <= 0)
			{
				throw new ArgumentOutOfRangeException("maxOpenConnectionOverride", "The maximum open connection override must be greater than 0.");
			}
			if (maxOpenConnectionOverride > _maxConnections)
			{
				throw new ArgumentOutOfRangeException("maxOpenConnectionOverride", "The maximum open connection override cannot exceed the pool's maximum connections.");
			}
			if (maxOpenConnectionOverride == _maxConnections)
			{
				ResetMaxOpenConnectionCount();
				return;
			}

			if (MaxConnectionCountOverride != maxOpenConnectionOverride)
			{
				lock (_lockObject)
				{
					if (MaxConnectionCountOverride == maxOpenConnectionOverride) return;

					int oldCount = MaxConnectionCountOverride;

					// if overriding from a HIGHER number to a LOWER number
					// want the amount of used connections currently plus the additional connections
					// need to lock the difference so that the total available is at the overriden number
					if (oldCount == 0 || maxOpenConnectionOverride < oldCount)
					{
						// Example: with 10 connections in use and 40 permits free, lowering the
						// cap to 20 gives a slice of 20 - 10 = 10 and an extra of 40 - 10 = 30.
						// Thirty non-blocking Wait(0) calls then leave 10 permits free. If more
						// connections are in use than the new cap, the slice is negative and the
						// loop stops once no permits are left.
						int availableSliceNeeded = maxOpenConnectionOverride - UsedConnectionCount;
						int extraCount = _availableConnections.CurrentCount - availableSliceNeeded;
						for (int i = 0; i < extraCount && _availableConnections.CurrentCount > 0; i++)
						{
							_availableConnections.Wait(0); // need to lock the extra semaphores
						}
					}
					// if overriding from a LOWER number to a HIGHER number
					// want the amount of used connections remaining plus the additional connections
					// need to release the difference so that the total available is at the overriden number
					else if (maxOpenConnectionOverride > oldCount)
					{
						int availableSliceNeeded = maxOpenConnectionOverride - UsedConnectionCount;
						// Example: raising the cap from 20 to 50 with 10 in use and 10 free gives
						// a slice of 40. So 40 - 10 = 30 permits are released and 40 are free.
						int remainingConnectionCount = availableSliceNeeded - _availableConnections.CurrentCount;
						if (remainingConnectionCount > 0)
						{
							_availableConnections.Release(remainingConnectionCount);
						}
					}


					// Stored only after the permits have been adjusted, while still holding the
					// lock.
					MaxConnectionCountOverride = maxOpenConnectionOverride;
				}
			}
		}

		/// <summary>
		/// Called by the <see cref="Connection"/> to properly logout from the database and transition the connection back to normal mosafire behavior with a closed <see cref="Connection"/>, this call will be ignored if the pool has been disposed.
		/// </summary>
		internal void Logout()
		{
			lock (_lockObject)
			{
				if (_disposed) throw new ObjectDisposedException("ConnectionPool");

				// Without pooling, the remembered login is cleared only if the logout succeeded.
				// With pooling it is always cleared. Connections in use at that moment are logged
				// out by ReturnToPool when they come back, because their user then differs.
				if (!_connectionManager.PoolingEnabled)
				{
					Connection newConnection = GetConnection(true);
					if (newConnection.Logout(true))
					{
						_userId = null;
						_loggedInUser = null;
						_passwordBytes = null;
						_application = null;
						_module = null;
					}
				}
				else
				{
					// back client-side settings to the expected default values
					for (int i = _idleConnections.Count - 1; i >= 0; i--)
					{
						InternalConnection ic = _idleConnections[i];
						Connection c = new Connection(ic);

						try
						{
							// release using true to keep the connection open
							c.Logout(true);
							// make sure the .net object for this connection saves state data before the next command
							c.InternalConnection.SaveStateNextCommand = true;
						}
						catch
						{
							// an exception has occurred for an idle connection performing logout, so close that connection and remove it from the pool
							ic.Close(false);
							// will be disposed with the pool
							_idleConnections.RemoveAt(i);
						}
					}

					_userId = null;
					_loggedInUser = null;
					_passwordBytes = null;
					_application = null;
					_module = null;
				}
			}
		}

		/// <summary>
		/// Called by the <see cref="Connection"/> static method to gather a <see cref="Connection"/> for usage by a completely new <see cref="Connection"/>, this call will return null if the pool has been disposed.
		/// </summary>
		internal Connection GetConnection(bool validateWorkstationId)
		{
			// Returns null rather than throwing when disposed.
			if (_disposed)
			{
				TraceWriter.WriteWarning("Unable to obtain connection as this pool has been disposed.");
				return null;
			}

			if (!_connectionManager.PoolingEnabled)
			{
				// only one connection is needed and is shared
				lock (_lockObject)
				{
					// Created on first use and shared by all callers until ReturnToPool clears it.
					// The remembered login is replayed on the new connection.
					if (_nonPooledConnection == null)
					{
						// create the connection
						InternalConnection ic = InternalConnectionFactory.CreateInternalConnection(_connectionConfiguration, _connectionOptions, true);
						ic.ConnectionPool = this; // needed so the internal connection will be disposed when the pool is
						_nonPooledConnection = Connection.OpenAndWrap(ic, true);

						// verify that if login was called it was successful, or throw an exception
						LoginResult loginResult = null;
						if (_application != null)
						{
							loginResult = _nonPooledConnection.SetBackgroundUser(_application, _module, true);
						}
						else if (_userId != null)
						{
							// not setting the UserCode, since it is an output variable and will automatically be set
							loginResult = Authentication.LoginForConnectionPool(_nonPooledConnection, _userId, DecryptValue(_passwordBytes));
						}
						if (loginResult != null && loginResult.Result != LoginStatus.Success)
						{
							// On failure the remembered login is cleared before throwing, so the
							// next connection opens without retrying it, and the manager is told
							// through OnLoginInvalidated.
							string expectedCallName = _userId == null ? "SetBackgroundUser" : "Login";
							// previous login was unsuccessful so throw an exception, but first clear the user info so the next request will not re-attempt login
							_application = null;
							_module = null;
							_userId = null;
							_passwordBytes = null;
							_loggedInUser = null;
							_connectionManager.OnLoginInvalidated();
							throw new EcfConnectionException(string.Format("The call to {0} on the new connection was unsuccessful. Login error message: {1}", expectedCallName, loginResult.Errors), _nonPooledConnection.ClientInfo.ServerHostName, _nonPooledConnection.ClientInfo.ServerPort, _nonPooledConnection.ServerInfo.ProcessId);
						}

						// notify any event handlers listening for the connection being opened
						Connection.OnOpened(_nonPooledConnection, new ConnectionOpenedEventArgs());
					}
				}

				// return the only connection
				return _nonPooledConnection;
			}

			// check the connection pool for available connections, with a 10 second timeout
			try
			{
				// First try without waiting. If nothing is free, sweep collected connections
				// first, since that can give permits back, and then wait up to 10 seconds before
				// failing.
				if (!_availableConnections.Wait(0))
				{
					ClearTerminatedUsedConnections();

					if (!_availableConnections.Wait(10000))
					{
						// timed out waiting for a connection to be available
						throw new InvalidOperationException(Resources.ConnectionPool_AllConnectionsInUse);
					}
				}
			}
			catch (Exception e) when (e is ObjectDisposedException || e is ArgumentNullException)
			{
				throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, e);
			}

			// Checked again because Dispose can run during the wait above.
			if (_disposed)
			{
				throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed);
			}

			Connection connection = null;
			InternalConnection idleConnection = null;
			Dictionary<InternalConnection, string> connectionsToClose = new Dictionary<InternalConnection, string>();

			// check the connection pool for available connections
			lock (_lockObject)
			{
				// check if any connections have been overridden and validate the amount of available connections
				if (MaxConnectionCountOverride > 0 && _availableConnections.CurrentCount > MaxConnectionCountOverride)
				{
					throw new InvalidOperationException(Resources.ConnectionPool_AllConnectionsInUse);
				}

				// try to get a connection from the connection pool
				connection = TryGetIdleConnection(connectionsToClose);

				// check if the connection pool did not have a connection available
				if (connection == null)
				{
					// create the connection with the associated connection options
					idleConnection = InternalConnectionFactory.CreateInternalConnection(_connectionConfiguration, _connectionOptions, true);
					connection = new Connection(idleConnection);
					idleConnection.ConnectionPool = this;

					// set CommandHistory if any subscribers are using the ConnectionManager.UnreleasedConnectionsTerminated event
					if (ConnectionManager.HasUnreleasedConnectionsTerminatedEventHandler())
					{
						// A history of 10 commands is kept only when someone subscribes to
						// UnreleasedConnectionsTerminated, so the cost is paid only when the
						// report is used.
						connection.CommandHistory = new CommandHistory(10);
					}
				}

				// check to see if the close timer is currently disabled, and if so force it to start executing - so that idle connections are timed out
				if (_usedConnections.Count == 0 && _idleConnections.Count == 0 && _closeTimer != null)
				{
					// ConnectionCleanup stops the close timer when both lists are empty. This
					// restarts it at the 30 second interval when the first connection is handed
					// out after that.
					_closeTimer.Change(_closeTimerInterval, _closeTimerInterval);
				}

				// store this connection so it can be reused when a Connection releases it - maintained with a weak reference so no longer used connections can be garbage collected
				_usedConnections.Add(new ConnectionAndCommands(connection));
			}

			// verify that if a new connection is in use that it is doing the required process to become ready for use
			if (idleConnection != null)
			{
				bool permitReleased = false;
				try
				{
					// open the connection and set login states, then return
					connection = Connection.OpenAndWrap(idleConnection, validateWorkstationId, _connectionOptions);

					// verify that if login was called it was successful, or throw an exception
					LoginResult loginResult = null;
					if (_application != null)
					{
						loginResult = connection.SetBackgroundUser(_application, _module, true);
					}
					else if (_userId != null)
					{
						// not setting the UserCode, since it is an output variable and will automatically be set
						loginResult = Authentication.LoginForConnectionPool(connection, _userId, DecryptValue(_passwordBytes));
					}
					if (loginResult != null && loginResult.Result != LoginStatus.Success)
					{
						string expectedCallName = _userId == null ? "SetBackgroundUser" : "Login";
						// remove the reference of the connection so it will not be used again below in another try catch handler when the exception is thrown
						lock (_lockObject)
						{
							// previous login was unsuccessful so throw an exception, but first clear the user info so the next request will not re-attempt login
							_application = null;
							_module = null;
							_userId = null;
							_passwordBytes = null;
							_loggedInUser = null;
							_connectionManager.OnLoginInvalidated();
							RemoveUsedConnection(connection);
							permitReleased = true;
						}
						throw new EcfConnectionException(string.Format("The call to {0} on the new connection was unsuccessful. Login error message: {1}", expectedCallName, loginResult.Errors), connection.ClientInfo.ServerHostName, connection.ClientInfo.ServerPort, connection.ServerInfo.ProcessId);
					}
				}
				catch
				{
					// An exception occurred. Release the lock on this connection allowing other connections to be used.
					// The used entry is removed and its permit given back before rethrowing, so a
					// failed open does not shrink the pool.
					if (!permitReleased)
					{
						RemoveUsedConnection(connection);
					}
					throw; // Rethrow exception.
				}
				// notify any event handlers listening for the connection being opened
				Connection.OnOpened(connection, new ConnectionOpenedEventArgs());
			}
			else // check if a connection from the pool is being obtained
			{
				// set the environment pause status changed event handler (that was already passed in the connection options when that connection was first made, but there was nothing yet to subscribe)
				// also need to start up the keep alive timer, since it was disabled while the connection was idle
				connection.InitializeKeepAliveTimer();
				// The wrapper of a reused connection was disposed when it was returned. So the
				// keep-alive timer and the pause-status handler are set up again on the new
				// wrapper.
				connection.SendKeepAlive();
				connection.EnvironmentPauseStatusChanged += _connectionOptions.EnvironmentPauseStatusChangedEventHandler;
			}

			// close all the old idle connections that were removed from the pool
			CloseOldIdleConnections(connectionsToClose);

			return connection;
		}

		/// <summary>
		/// Gets an idle connection from the connection pool. If a connection is returned, it needs to be validated with a command to check for connection persistence.
		/// </summary>
		private Connection TryGetIdleConnection(Dictionary<InternalConnection, string> connectionsToClose)
		{
			if (_idleConnections == null || _idleConnections.Count < 1)
			{
				// no connections avaiable
				return null;
			}

			// Taking from the end hands out the most recently returned connection, which leaves
			// older ones at the front to age past the idle limit. Every entry inspected is removed
			// from the list, and unusable ones are queued for closing after the caller leaves the
			// lock.
			DateTime currentDateTime = DateTime.Now;

			// return the first valid connection
			for (int i = _idleConnections.Count - 1; i >= 0; i--)
			{
				InternalConnection internalConnection = _idleConnections[i];
				_idleConnections.RemoveAt(i);

				// check to see if the connection was the last connection in the pool, and if so disable the keep alive timer
				// disable this before connection is returned to prevent unnecessary filling of pool
				if (_idleConnections.Count == 0)
				{
					DisableKeepAliveTimer();
				}

				// internal connections may expire on the server and just be permanently unavailable
				// close and remove this connection from the pool
				if (internalConnection.Unavailable)
				{
					connectionsToClose.Add(internalConnection, "UNAVAILABLE");
					continue;
				}

				// check to see if the connection has exceeded its maximum "idle" lifetime, and if so close both connections
				DateTime timeAddedToPool = internalConnection.TimeAddedToPool;
				if (DateTime.Compare(timeAddedToPool.Add(_idleLifetime), currentDateTime) <= 0)
				{
					// had idle limit exceeded, so close this connection and don't use it; check if there are any other connections available
					connectionsToClose.Add(internalConnection, "IDLE-LIMIT-EXCEEDED");
					continue;
				}

				// check to see if the connection has exceeded its maximum lifetime, and if so close both connections
				DateTime timeConnectionOpened = internalConnection.TimeOpened;
				if (DateTime.Compare(timeConnectionOpened.Add(_maximumLifetime), currentDateTime) <= 0)
				{
					// had maximum lifetime exceeded, so close this connection and don't use it; check if there are any other connections available
					connectionsToClose.Add(internalConnection, "LIFETIME-EXCEEDED");
					continue;
				}

				// revert state for the first command issued on this connection
				internalConnection.RevertStateNextCommand = true;

				// fill up the connection with the data from the pool
				return new Connection(internalConnection);
			}

			// no connections avaiable
			return null;
		}

		#region encryption

		/// <summary>
		/// The same entropy bytes must be passed to both Protect and Unprotect.
		/// </summary>
		private static readonly byte[] s_entropy = Encoding.UTF8.GetBytes("EPIC:ECF:Entropy");
		/// <summary>
		/// The wrapping key exists only in this process's memory, so the key file on disk can be
		/// read back only by the process that wrote it.
		/// </summary>
		private static readonly Aes s_aesAlgWrapper = Aes.Create();
		/// <summary>
		/// Set only after the key file has been written. Until then DecryptAndDeserializeAesAlg
		/// returns null.
		/// </summary>
		private static bool s_secretAesAlgStored = false;

		[EditorBrowsable(EditorBrowsableState.Never)]
		private static byte[] EncryptValue(string valueToEncrypt)
		{
			if (ShouldUseAESEncryption() && !s_secretAesAlgStored)
			{
				// only serialize and encrypt aes key/iv during the first encryption of username and password
				using (Aes aes = System.Security.Cryptography.Aes.Create())
					SerializeAndEncryptAesAlg(aes);
			}

			try
			{
				// Windows uses DPAPI with LocalMachine scope, which binds the value to this
				// machine rather than to the user.
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					byte[] plainOutput = Encoding.UTF8.GetBytes(valueToEncrypt);
					return ProtectedData.Protect(plainOutput, s_entropy, DataProtectionScope.LocalMachine);
				}
				else if (ShouldUseAESEncryption())
				{
					// If the key was never stored this is null and the next call throws, which the
					// catch below turns into an empty result.
					Aes aes = DecryptAndDeserializeAesAlg();
					ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

					byte[] encryptedResult;
					using (MemoryStream ms = new MemoryStream())
					{
						using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
						{
							using (StreamWriter sw = new StreamWriter(cs))
								sw.Write(valueToEncrypt);
							// Disposing the StreamWriter also closes the CryptoStream, which
							// writes the final padded block, so ToArray is read after it;
							// MemoryStream.ToArray still works on a closed stream. Example: with
							// the default 16-byte blocks and PKCS7 padding, a 10-byte password
							// encrypts to 16 bytes and a 16-byte one to 32.
							encryptedResult = ms.ToArray();
						}
					}

					Array.Clear(aes.Key, 0, aes.Key.Length);
					Array.Clear(aes.IV, 0, aes.IV.Length);
					aes.Dispose();
					encryptor.Dispose();

					return encryptedResult;
				}
				else
				{
					// Other platforms keep no password; an empty array is stored.
					return Array.Empty<byte>();
				}
			}
			catch
			{
				// Can't round trip to the same mosafire instance, so don't remember username/password
				return Array.Empty<byte>();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private static string DecryptValue(byte[] valueToDecrypt)
		{
			try
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					// This must use the same entropy and scope as EncryptValue.
					byte[] plainOutput = ProtectedData.Unprotect(valueToDecrypt, s_entropy, DataProtectionScope.LocalMachine);
					return Encoding.UTF8.GetString(plainOutput);
				}
				else if (ShouldUseAESEncryption())
				{
					Aes aes = DecryptAndDeserializeAesAlg();
					ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

					string decryptedResult;
					using (MemoryStream ms = new MemoryStream(valueToDecrypt))
					{
						using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
						using (StreamReader sw = new StreamReader(cs))
							decryptedResult = sw.ReadToEnd();
					}

					Array.Clear(aes.Key, 0, aes.Key.Length);
					Array.Clear(aes.IV, 0, aes.IV.Length);
					aes.Dispose();
					decryptor.Dispose();

					return decryptedResult;
				}
				else
				{
					return string.Empty;
				}
			}
			catch
			{
				// Can't round trip to the same mosafire instance, so don't remember username/password
				return String.Empty;
			}
		}

		public static bool ShouldUseAESEncryption()
		{
			return RuntimeInfo.IsLinux || RuntimeInfo.IsMacOS;
		}

		private static string GetAESInfoFilepath()
		{
			// Both the directory and the file name can be overridden by environment variables, and
			// the directory is created if missing.
			string dir = Environment.GetEnvironmentVariable("ECF_AES_FILEPATH") ?? "/tmp/lib/ecf";
			string fileName = Environment.GetEnvironmentVariable("ECF_AES_FILENAME") ?? "ecf-aes.dat";
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			return Path.Combine(dir, fileName);
		}

		private static byte[] EncryptAesKey(byte[] data, Aes aesAlgWrapper)
		{
			using (ICryptoTransform encryptor = aesAlgWrapper.CreateEncryptor(aesAlgWrapper.Key, aesAlgWrapper.IV))
			{
				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
					{
						cs.Write(data, 0, data.Length);
						cs.FlushFinalBlock();
					}

					return ms.ToArray();
				}
			}
		}

		private static byte[] DecryptAesKey(byte[] data, Aes aesAlgWrapper)
		{
			using (ICryptoTransform decryptor = aesAlgWrapper.CreateDecryptor(aesAlgWrapper.Key, aesAlgWrapper.IV))
			{
				using (MemoryStream ms = new MemoryStream(data))
				{
					using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
					using (MemoryStream decrypted = new MemoryStream())
					{
						cs.CopyTo(decrypted);
						return decrypted.ToArray();
					}
				}
			}
		}

		private static void SerializeAndEncryptAesAlg(Aes aes)
		{
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					using (StreamWriter sw = new StreamWriter(ms))
					{
						// Key and IV are written as two Base64 lines, in the order
						// DecryptAndDeserializeAesAlg reads them back. A 32-byte key takes 44
						// characters and a 16-byte IV takes 24.
						sw.WriteLine(Convert.ToBase64String(aes.Key));
						sw.WriteLine(Convert.ToBase64String(aes.IV));
					}

					byte[] serializedKeyIv = ms.ToArray();
					byte[] encryptedKeyIv = EncryptAesKey(serializedKeyIv, s_aesAlgWrapper);
					File.WriteAllBytes(GetAESInfoFilepath(), encryptedKeyIv);
					// On failure the flag stays false, so the next EncryptValue tries to store the
					// key again.
					s_secretAesAlgStored = true;
				}
			}
			catch (Exception e)
			{
				// Can't round trip to the same mosafire instance, so don't remember username/password
				TraceWriter.WriteWarning("Error serializing and encrypting AES key and IV: " + e.Message);
			}
		}

		private static Aes DecryptAndDeserializeAesAlg()
		{
			if (!s_secretAesAlgStored)
			{
				TraceWriter.WriteWarning("Aes object must be stored before retrieved.}");
				return null;
			}

			// The caller owns the returned Aes and must dispose it.
			byte[] encryptedKeyIv = File.ReadAllBytes(GetAESInfoFilepath());
			byte[] serializedKeyIv = DecryptAesKey(encryptedKeyIv, s_aesAlgWrapper);

			using (MemoryStream ms = new MemoryStream(serializedKeyIv))
			using (StreamReader sr = new StreamReader(ms))
			{
				string keyString = sr.ReadLine();
				string ivString = sr.ReadLine();

				Aes aes = System.Security.Cryptography.Aes.Create();
				aes.Key = Convert.FromBase64String(keyString);
				aes.IV = Convert.FromBase64String(ivString);
				return aes;
			}
		}

		#endregion
	}
}
