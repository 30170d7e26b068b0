/*
 * Keeps the connections for one configured environment. Without pooling it holds one shared
 * connection. When the manager enables pooling it holds a bounded set of idle and checked-out
 * connections. GetConnection takes a semaphore permit, then reuses a still-fresh idle connection
 * or opens a new one and replays the stored background user or login. ReturnToPool gives the
 * permit back and either parks the connection as idle after resetting its user, or closes it.
 * Login, SetBackgroundUser and Logout push an identity change onto the idle connections and record
 * it for later connections. _lockObject guards the lists and credential fields that all these
 * paths and both timers share.
 */
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Properties;
using DorroRio.Diagnostics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// This is an internal class used to store configuration settings and wrapped connections for an environment.
    /// There will be only one ConnectionPool object per configured environment.
    /// </summary>
    internal sealed class ConnectionPool : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Replaces a configured maximum below 1; for example, 0 or -5 becomes 200.
        /// </summary>
        private const int DefaultMaximumOpenConnections = 200;
        /// <summary>
        /// Upper clamp on the configured maximum; for example, 5000 becomes 1000.
        /// </summary>
        private const int MaximumOpenConnectionsLimit = 1000;
        /// <summary>
        /// Replaces only a negative idle limit. Zero is kept, which means a returned connection is
        /// never parked.
        /// </summary>
        private const int DefaultMaximumIdleConnections = 20;
        /// <summary>
        /// How long GetConnection blocks for a permit once an immediate attempt and a cleanup pass
        /// have both failed. After that it throws.
        /// </summary>
        private const int ConnectionWaitMaximumMilliseconds = 10000;
        /// <summary>
        /// Number of commands each CommandHistory keeps. A history is attached to new pooled
        /// connections only while an unreleased-connection handler is registered.
        /// </summary>
        private const int CommandHistoryLength = 10;

        /// <summary>
        /// Passed unchanged to every EcfConnection this pool creates.
        /// </summary>
        private EnvironmentConfig _connectionConfiguration;
        private readonly ConnectionManager _connectionManager;
        private String _behaviorConfiguration;

        /// <summary>
        /// Set by a successful Login. When no background application is stored, it is replayed with
        /// _passwordBytes on new connections and on returned ones.
        /// </summary>
        private String _userId;
        /// <summary>
        /// User code of the identity the pool currently applies. ReturnToPool compares each
        /// returned connection's logged-in user id with it to decide whether the identity must be
        /// reset.
        /// </summary>
        private String _loggedInUser;
        /// <summary>
        /// Password in the form produced by EncryptValue. It is turned back into text only at the
        /// moment of a login call.
        /// </summary>
        private Byte[] _passwordBytes;
        /// <summary>
        /// When non-null, the background user is applied instead of _userId in every replay path,
        /// and _module goes with it.
        /// </summary>
        private String _application;
        private String _module;

        /// <summary>
        /// Internal connections waiting for reuse. New ones are appended, so the end holds the most
        /// recently parked. The list is null after Dispose.
        /// </summary>
        private List<InternalConnection> _idleConnections;
        /// <summary>
        /// Single shared connection used without pooling. GetConnection creates it lazily, and it
        /// is cleared once it is closed.
        /// </summary>
        private Connection _nonPooledConnection;

        /// <summary>
        /// Guards both connection lists, the credential fields and _nonPooledConnection. Every
        /// public path takes it before touching them.
        /// </summary>
        private readonly Object _lockObject = new Object();
        /// <summary>
        /// Cleanup timer. It is started when a connection is taken from an empty pool and stopped
        /// when both lists are empty.
        /// </summary>
        private Timer _closeTimer;
        private readonly TimeSpan CloseTimerInterval = new TimeSpan(0, 0, 30);
        /// <summary>
        /// Taken with TryEnter, so a cleanup tick that overlaps a running one is skipped instead of
        /// queued.
        /// </summary>
        private readonly Object _lockTimer = new Object();
        /// <summary>
        /// Taken with TryEnter, so concurrent callers of ClearTerminatedUsedConnections skip a pass
        /// that is already running.
        /// </summary>
        private readonly Object _lockUsedConnectionCleanup = new Object();
        /// <summary>
        /// An idle connection is expired once TimeAddedToPool plus this span is at or before now.
        /// </summary>
        private TimeSpan _idleLifetime;
        /// <summary>
        /// Any pooled connection is expired once TimeOpened plus this span is at or before now.
        /// This is checked on return, on cleanup and on checkout.
        /// </summary>
        private TimeSpan _maximumLifetime;
        private bool _disposed;
        private Timer _keepAliveTimer;
        /// <summary>
        /// Milliseconds, set by EnableKeepAliveTimer. It stays 0 until first enabled, which makes
        /// DisableKeepAliveTimer do nothing.
        /// </summary>
        private int _keepAliveInterval;
        private int _maxConnections;
        private int _maxIdleConnections;
        /// <summary>
        /// One entry per checked-out wrapper. Entries whose ConnectionReference is no longer alive
        /// are reclaimed, with their permits, by ClearTerminatedUsedConnections.
        /// </summary>
        private List<ConnectionAndCommands> _usedConnections;
        /// <summary>
        /// Holds one permit per connection that may be checked out. GetConnection takes a permit,
        /// RemoveUsedConnection returns one, and terminated entries return theirs in bulk.
        /// </summary>
        private System.Threading.SemaphoreSlim _availableConnections;

        /// <summary>
        /// Attached to every pooled connection handed out, whether newly opened or reused.
        /// </summary>
        private EventHandler<EnvironmentPausedEventArgs> _pauseHandler;

        #endregion

        /// <summary>
        /// Fixed extra entropy for ProtectedData. The same bytes must be passed to Protect and
        /// Unprotect, or decryption fails.
        /// </summary>
        private static readonly byte[] s_entropy = Encoding.UTF8.GetBytes("EPIC:ECF:Entropy");

        #region Internal Constructor

        /// <summary>
        /// Creates a new ConnectionPool instance.
        /// </summary>
        /// <param name="connectionManager">The ConnectionManager that created this ConnectionPool instance.</param>
        /// <param name="connectionConfiguration">The connecion configuration data associated with this instance.</param>
        /// <param name="behaviorConfiguration">The behavior configuration name associated with this instance.</param>
        /// <param name="pauseHandler">Event handler for environment paused events.</param>
        internal ConnectionPool(ConnectionManager connectionManager, EnvironmentConfig connectionConfiguration, String behaviorConfiguration, EventHandler<EnvironmentPausedEventArgs> pauseHandler)
        {
            _connectionManager = connectionManager;
            _connectionConfiguration = connectionConfiguration;
            _behaviorConfiguration = behaviorConfiguration;
            _pauseHandler = pauseHandler;

            // Without pooling none of the lists, the semaphore or the timers exist, so other paths
            // check PoolingEnabled before using them.
            if (_connectionManager.PoolingEnabled)
            {
                _maxConnections = connectionConfiguration.PooledMaximumOpenConnections;
                // Clamp the open-connection limit into the range 1 to 1000.
                if (_maxConnections < 1)
                {
                    _maxConnections = DefaultMaximumOpenConnections;
                } 
                else if (_maxConnections > MaximumOpenConnectionsLimit)
                {
                    _maxConnections = MaximumOpenConnectionsLimit;
                }

                _idleConnections = new List<InternalConnection>();
                _usedConnections = new List<ConnectionAndCommands>();
                // The initial count equals the maximum, so up to _maxConnections connections can
                // be checked out at once.
                _availableConnections = new SemaphoreSlim(_maxConnections);

                // Builds the span from seconds; for example, 300 gives five minutes. With 0, every
                // idle connection is expired at its next check.
                _idleLifetime = new TimeSpan(0, 0, connectionConfiguration.PooledMaximumIdleSeconds);
                _maximumLifetime = new TimeSpan(0, 0, connectionConfiguration.PooledMaximumLifetimeSeconds);

                // Created disabled, with due time and period both -1. GetConnection starts it.
                _closeTimer = new Timer(new TimerCallback(CloseTimerCallback), null, -1, -1);

                // Created disabled. EnableKeepAliveTimer starts it when the first connection is
                // parked.
                _keepAliveTimer = new Timer(new TimerCallback(KeepAliveTimerCallback), null, -1, -1);

                _maxIdleConnections = connectionConfiguration.PooledMaximumIdleConnections;
                // Zero passes this check, so idle pooling can be switched off entirely by
                // configuration.
                if (_maxIdleConnections < 0)
                {
                    _maxIdleConnections = DefaultMaximumIdleConnections;
                }
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Internal method that is called by the Connection wrapper when a connection is closed by the client.
        /// </summary>
        /// <param name="connection">The connection being closed.</param>
        internal void ReturnToPool(Connection connection)
        {
            // After disposal nothing is parked: the connection is closed directly and the closing
            // and closed events carry POOL-DISPOSED.
            if (_disposed)
            {
                if (connection.State == ConnectionState.Open)
                {
                    Connection.OnClosing(connection, new ConnectionClosingEventArgs("POOL-DISPOSED"));
                }

                // The pool link is cut before closing, so the internal connection no longer refers
                // to a disposed pool.
                connection.InternalConnection.ConnectionPool = null;
                connection.InternalConnection.Close(false);
                Connection.OnClosed(connection, new ConnectionClosedEventArgs("POOL-DISPOSED"));

                return;
            }

            // A connection that is no longer open cannot be reused. Only its bookkeeping is
            // dropped: with pooling, its used entry and permit.
            if (connection.State != ConnectionState.Open)
            {
                if (_connectionManager.PoolingEnabled)
                {
                    this.RemoveUsedConnection(connection);
                }
                else
                {
                    lock (_lockObject)
                    {
                        _nonPooledConnection = null;
                    }
                }

                return;
            }

            // Without pooling, closing the wrapper closes the shared connection, and the next
            // GetConnection opens a fresh one.
            if (!_connectionManager.PoolingEnabled)
            {
                Connection.OnClosing(connection, new ConnectionClosingEventArgs("RELEASED"));
                connection.InternalConnection.Close(false);
                Connection.OnClosed(connection, new ConnectionClosedEventArgs("CLOSED"));

                lock (_lockObject)
                {
                    // The field is cleared only when it still refers to this wrapper, so a newer
                    // shared connection is left alone.
                    if (connection == _nonPooledConnection)
                    {
                        _nonPooledConnection = null;
                    }
                }

                return;
            }

            Connection.OnClosing(connection, new ConnectionClosingEventArgs("RETURN-TO-POOL"));

            // Lifetime check before any reuse. Example: opened at 10:00 with a 3600 s lifetime and
            // returned at 11:00:00 gives 11:00 <= 11:00, so the connection is closed.
            DateTime now = DateTime.Now;
            if (DateTime.Compare(connection.InternalConnection.TimeOpened.Add(_maximumLifetime), now) <= 0)
            {
                connection.InternalConnection.Close(false);
                Connection.OnClosed(connection, new ConnectionClosedEventArgs("LIFETIME-EXCEEDED"));
                // Even an expired connection must give its permit back.
                this.RemoveUsedConnection(connection);

                return;
            }

            Connection.OnClosed(connection, new ConnectionClosedEventArgs("RETURN-TO-POOL"));

            // Decided under the lock, but the actual Close runs after the lock is released.
            bool closeConnection = false;

            lock (_lockObject)
            {
                // The permit comes back here whether or not the connection ends up parked.
                this.RemoveUsedConnection(connection);

                // When the idle list is full, the connection is closed instead of parked.
                if (_idleConnections.Count < _maxIdleConnections)
                {
                    // Starts the idle clock read by ClearOldIdleConnections and
                    // TryGetIdleConnection.
                    connection.InternalConnection.TimeAddedToPool = DateTime.Now;

                    // Only a connection whose user differs from the pool identity is reset.
                    // Precedence is background application, then stored user, then plain logout,
                    // the same order GetConnection uses.
                    if (connection.ClientInfo.LoggedInUserId != _loggedInUser)
                    {
                        if (_application != null)
                        {
                            LoginResult loginResultSetBackground = null;

                            try
                            {
                                // Exceptions are swallowed on purpose: a null result falls through
                                // to the check below and the connection is closed.
                                loginResultSetBackground = connection.SetBackgroundUser(_application, _module, true);
                            }
                            catch
                            {
                            }

                            if (loginResultSetBackground == null || loginResultSetBackground.Result != LoginResultCode.Successful)
                            {
                                // Log back in in the future...
                                closeConnection = true;
                            }
                            else
                            {
                                // Set after each successful identity reset in this class, as Login
                                // and Logout also do.
                                connection.InternalConnection.SaveStateNextCommand = true;
                            }
                        }
                        else if (_userId != null)
                        {
                            LoginResult loginResult = null;

                            try
                            {
                                // The stored password is decrypted only for this call.
                                loginResult = Authentication.LoginForConnectionPool(connection, _userId, DecryptValue(_passwordBytes));
                            }
                            catch
                            {
                            }

                            if (loginResult == null || loginResult.Result != LoginResultCode.Successful)
                            {
                                // Log back in in the future...
                                closeConnection = true;
                            }
                            else
                            {
                                connection.InternalConnection.SaveStateNextCommand = true;
                            }
                        }
                        else
                        {
                            // No pool identity is stored, so the client's user is logged out
                            // before the connection becomes idle. A failure closes it instead.
                            try
                            {
                                connection.Logout(true);
                                connection.InternalConnection.SaveStateNextCommand = true;
                            }
                            catch
                            {
                                closeConnection = true;
                            }
                        }
                    }

                    if (!closeConnection)
                    {
                        // The workstation id is validated once per manager. After that, the cached
                        // value is written to ClientInfo directly instead of going through the
                        // WorkstationId setter.
                        if (!String.IsNullOrEmpty(_connectionManager.ValidatedWorkstationId))
                        {
                            connection.ClientInfo.WorkstationId = _connectionManager.ValidatedWorkstationId;
                        }
                        else
                        {
                            connection.WorkstationId = _connectionManager.WorkstationId;
                            _connectionManager.ValidatedWorkstationId = connection.WorkstationId;
                        }

                        // One ping now, then the wrapper's own keep-alive stops. The pool's
                        // keep-alive timer covers the connection while it is idle.
                        connection.SendKeepAlive();
                        connection.DisableKeepAliveTimer();

                        // Captured before Dispose(false) because only the internal connection is
                        // kept. TryGetIdleConnection later wraps it anew.
                        InternalConnection internalConnection = connection.InternalConnection;
                        connection.Dispose(false);
                        // Unlinks the discarded wrapper so the idle connection refers to no
                        // wrapper while parked.
                        internalConnection.ConnectionWrapper = null;
                        _idleConnections.Add(internalConnection);

                        // The pool keep-alive timer runs only while the idle list is non-empty. It
                        // starts with the first parked connection and stops when the list empties.
                        if (_idleConnections.Count == 1)
                        {
                            this.EnableKeepAliveTimer(internalConnection.ClientInfo.KeepAliveInterval);
                        }
                    }
                }
                else
                {
                    closeConnection = true;
                }
            }

            // Closed outside the lock so a slow close does not block other pool callers.
            if (closeConnection)
            {
                connection.InternalConnection.Close(false);
            }
        }

        /// <summary>
        /// Converts seconds to milliseconds and uses the result for both due time and period; for
        /// example, 60 becomes 60000. Zero or negative input leaves the timer as it was.
        /// </summary>
        private void EnableKeepAliveTimer(int keepAliveInterval)
        {
            if (_keepAliveTimer != null && keepAliveInterval > 0)
            {
                _keepAliveInterval = keepAliveInterval * 1000; // in milliseconds
                _keepAliveTimer.Change(_keepAliveInterval, _keepAliveInterval);
            }
        }

        /// <summary>
        /// Checking _keepAliveInterval leaves a timer that was never enabled untouched.
        /// </summary>
        private void DisableKeepAliveTimer()
        {
            if (_keepAliveTimer != null && _keepAliveInterval > 0)
            {
                _keepAliveTimer.Change(-1, -1);
            }
        }

        /// <summary>
        /// Drops the wrapper's used entry and returns one permit. Null input does nothing.
        /// </summary>
        private void RemoveUsedConnection(Connection connection)
        {
            if (connection != null)
            {
                lock (_lockObject)
                {
                    // Matches by reference against each entry's target. It stops at the first
                    // match, searching from the newest entry.
                    for (int i = _usedConnections.Count - 1; i >= 0; i--)
                    {
                        ConnectionAndCommands connectionAndCommand = _usedConnections[i];
                        if (connectionAndCommand.ConnectionReference.Target == connection)
                        {
                            _usedConnections.RemoveAt(i);
                            break;
                        }
                    }
                }

                int released;

                try
                {
                    // SemaphoreSlim.Release returns the count from before this release, which is
                    // the number of permits that were free.
                    released = _availableConnections.Release();
                }
                catch (System.ObjectDisposedException odEx)
                {
                    // A disposed semaphore means the pool is gone. Callers see
                    // InvalidOperationException instead.
                    throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, odEx);
                }

                // Let's check the state of _usedConnections if we're nearing all available connections being used up.
                if ((100 * released) / _maxConnections < 20)
                {
                    this.ClearTerminatedUsedConnections();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// _disposed is set first so ReturnToPool and GetConnection take their disposed paths from
        /// here on.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;

                if (_keepAliveTimer != null)
                {
                    _keepAliveTimer.Dispose();
                }

                // Without pooling, only the shared connection exists to release.
                if (!_connectionManager.PoolingEnabled)
                {
                    lock (_lockObject)
                    {
                        if (_nonPooledConnection != null)
                        {
                            _nonPooledConnection.Release();
                        }
                    }
                }
                else
                {
                    // Dispose of all idle connections.
                    lock (_lockObject)
                    {
                        // The cleanup timer is disposed under the same lock its callback uses for
                        // the lists, just before those lists are nulled.
                        if (_closeTimer != null)
                        {
                            _closeTimer.Dispose();
                            _closeTimer = null;
                        }

                        foreach (InternalConnection internalConnection in _idleConnections)
                        {
                            // Idle connections have no wrapper, so a temporary one is built just
                            // to call Release.
                            Connection connection = new Connection(internalConnection);
                            connection.Release();
                        }

                        // After this the count properties rely on _disposed, and the callbacks
                        // rely on their null checks.
                        _idleConnections = null;

                        // Dispose of the more than likely empty used connections list.
                        // If this Connection object is wrapping the internal connection that was first
                        // established when the connection pool was created, then we'll try and dispose
                        // of the connection.
                        foreach (ConnectionAndCommands connectionAndCommands in _usedConnections)
                        {
                            // Only wrappers that are still alive can be released. Entries already
                            // collected are skipped.
                            if (connectionAndCommands.ConnectionReference.IsAlive)
                            {
                                ((Connection)connectionAndCommands.ConnectionReference.Target).Release();
                            }
                        }

                        _usedConnections = null;
                    }
                }

                // Disposed last. Later Wait or Release calls then throw ObjectDisposedException,
                // which GetConnection and RemoveUsedConnection turn into
                // InvalidOperationException.
                if (_availableConnections != null)
                {
                    _availableConnections.Dispose();
                }
            }
        }

        /// <summary>
        /// Pings every idle connection under the lock. One whose keep-alive throws is dropped from
        /// the idle list.
        /// </summary>
        private void KeepAliveTimerCallback(Object sender)
        {
            lock (_lockObject)
            {
                if (_idleConnections != null && _idleConnections.Count > 0)
                {
                    // Walks backwards so RemoveAt does not shift entries that are still unvisited.
                    for (int i = _idleConnections.Count - 1; i >= 0; i--)
                    {
                        InternalConnection idleConnection = _idleConnections[i];

                        try
                        {
                            idleConnection.SendKeepAlive();
                        }
                        catch
                        {
                            _idleConnections.RemoveAt(i);
                        }
                    }
                }
            }
        }

        private void CloseTimerCallback(Object state)
        {
            // If the previous tick is still running, this one is skipped.
            if (Monitor.TryEnter(_lockTimer))
            {
                try
                {
                    ConnectionCleanup();
                }
                finally
                {
                    Monitor.Exit(_lockTimer);
                }
            }
        }

        /// <summary>
        /// Order matters. First reclaim collected used entries, then gather expired idle
        /// connections under the lock, then stop the timer if both lists are empty. The gathered
        /// connections are closed outside the lock so network work does not block other callers.
        /// </summary>
        internal void ConnectionCleanup()
        {
            ClearTerminatedUsedConnections();

            Dictionary<InternalConnection, String> connectionsToClose = new Dictionary<InternalConnection, String>();
            ClearOldIdleConnections(connectionsToClose);

            lock (_lockObject)
            {
                // Null checks are needed because Dispose sets both lists to null while the timer
                // may still fire.
                if ((_usedConnections != null && _usedConnections.Count == 0) &&
                    (_idleConnections != null && _idleConnections.Count == 0))
                {
                    if (_closeTimer != null)
                    {
                        // Stops the cleanup timer. GetConnection restarts it when a connection is
                        // next taken from an empty pool.
                        _closeTimer.Change(-1, -1);
                    }
                }
            }

            CloseOldIdleConnections(connectionsToClose);
        }

        /// <summary>
        /// Wraps each internal connection in a temporary Connection so the closing and closed
        /// events carry the reason recorded for it.
        /// </summary>
        private static void CloseOldIdleConnections(Dictionary<InternalConnection, String> connectionsToClose)
        {
            if (connectionsToClose != null && connectionsToClose.Count >= 1)
            {
                foreach (KeyValuePair<InternalConnection, String> kvp in connectionsToClose)
                {
                    Connection connection = new Connection(kvp.Key);

                    Connection.OnClosing(connection, new ConnectionClosingEventArgs(kvp.Value));
                    connection.InternalConnection.Close(false);
                    Connection.OnClosed(connection, new ConnectionClosedEventArgs(kvp.Value));
                }
            }
        }

        private void ClearTerminatedUsedConnections()
        {
            // If another thread is already reclaiming, this call does nothing.
            if (Monitor.TryEnter(_lockUsedConnectionCleanup))
            {
                List<CommandHistory> terminatedCommandHistory;

                try
                {
                    terminatedCommandHistory = new List<CommandHistory>();

                    lock (_lockObject)
                    {
                        // A return here still runs the finally block, so the cleanup monitor is
                        // always exited.
                        if (_usedConnections == null || _usedConnections.Count < 1) { return; }

                        int removedCount = 0;
                        for (int i = _usedConnections.Count - 1; i >= 0; i--)
                        {
                            ConnectionAndCommands connectionAndCommands = _usedConnections[i];
                            // If the reference is not alive, we can no longer
                            // call Release for this connection.
                            if (!connectionAndCommands.ConnectionReference.IsAlive)
                            {
                                // If we have UnreleasedConnectionsTerminatedEventHandler(s) we want to notify these.
                                CommandHistory commandHistory = connectionAndCommands.CommandHistory;

                                // Equal histories are merged. Example: three dead entries with
                                // equal histories yield one list item whose Count is incremented
                                // twice.
                                if (commandHistory != null)
                                {
                                    bool mergedWithTerminatedCommandHistory = false;
                                    foreach (CommandHistory terminatedCH in terminatedCommandHistory)
                                    {
                                        if (terminatedCH.Equals(commandHistory))
                                        {
                                            terminatedCH.Count++;
                                            mergedWithTerminatedCommandHistory = true;

                                            break;
                                        }
                                    }

                                    if (!mergedWithTerminatedCommandHistory)
                                    {
                                        terminatedCommandHistory.Add(commandHistory);
                                    }
                                }

                                // The wrapper is gone, so no Release call will ever return this
                                // slot's permit. It is returned in bulk below.
                                _usedConnections.RemoveAt(i);
                                removedCount++;
                            }
                        }

                        // Release access to objects that were finalized.
                        if (removedCount > 0)
                        {
                            try
                            {
                                // One permit is returned per removed entry.
                                _availableConnections.Release(removedCount);
                            }
                            catch (System.ObjectDisposedException odEx)
                            {
                                throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, odEx);
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(_lockUsedConnectionCleanup);
                }

                // Listeners are notified only after both locks are released.
                if (terminatedCommandHistory != null && terminatedCommandHistory.Count > 0)
                {
                    _connectionManager.OnUnreleasedConnectionsTerminated(terminatedCommandHistory);
                }

            }
        }

        /// <summary>
        /// Walks from the newest parked entry to the oldest. Because TimeAddedToPool grows with
        /// index, the first idle-expired entry means every older one is idle-expired too. Example:
        /// 60 s limit, entries parked at 10:00, 10:01 and 10:02, now 10:02:30. Index 2 is kept;
        /// indices 1 and 0 are removed as IDLE-LIMIT-EXCEEDED.
        /// </summary>
        private void ClearOldIdleConnections(Dictionary<InternalConnection, String> connectionsToClose)
        {
            DateTime now = DateTime.Now;

            lock (_lockObject)
            {
                if (_idleConnections == null || _idleConnections.Count < 1) { return; }

                bool remainingConnectionsExpired = false;

                for (int i = _idleConnections.Count - 1; i >= 0; i--)
                {
                    InternalConnection idleConnection = _idleConnections[i];

                    if (!remainingConnectionsExpired)
                    {
                        if (DateTime.Compare(idleConnection.TimeAddedToPool.Add(_idleLifetime), now) <= 0)
                        {
                            remainingConnectionsExpired = true;
                        }
                    }

                    if (remainingConnectionsExpired)
                    {
                        connectionsToClose.Add(idleConnection, "IDLE-LIMIT-EXCEEDED");
                        _idleConnections.RemoveAt(i);
                    }
                    else
                    {
                        // Entries that are still idle-fresh are removed if their total lifetime
                        // has run out.
                        if (DateTime.Compare(idleConnection.TimeOpened.Add(_maximumLifetime), now) <= 0)
                        {
                            connectionsToClose.Add(idleConnection, "LIFETIME-EXCEEDED");
                            _idleConnections.RemoveAt(i);
                        }
                    }
                }

                // An empty idle list needs no keep-alive pings.
                if (_idleConnections.Count == 0)
                {
                    this.DisableKeepAliveTimer();
                }
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The connection manager that manages the ConnectionPool instance.
        /// </summary>
        internal ConnectionManager ConnectionManager
        {
            get { return _connectionManager; }
        }

        /// <summary>
        /// Whether or not this ConnectionPool instance has been disposed.
        /// </summary>
        internal bool Disposed
        {
            get { return _disposed; }
        }

        /// <summary>
        /// The number of idle connections currently in the connection pool.
        /// </summary>
        public int IdleConnectionCount
        {
            get
            {
                // The lists are null after Dispose, so 0 is reported instead of reading them.
                if (_disposed) { return 0; }

                return _idleConnections.Count;
            }
        }

        /// <summary>
        /// The number of connections currently checked out of this connection pool.
        /// </summary>
        public int UsedConnectionCount
        {
            get
            {
                // Same as IdleConnectionCount: 0 once disposed, because _usedConnections is null.
                if (_disposed) { return 0; }

                return _usedConnections.Count;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Internal method that calls Login on every connection in the connection pool.
        /// </summary>
        /// <param name="userId">The user ID to log in as.</param>
        /// <param name="password">The password for the specified user ID.</param>
        /// <returns>The LoginResult from the log in attempt.</returns>
        internal LoginResult Login(String userId, String password)
        {
            // The whole method holds _lockObject. GetConnection takes it again re-entrantly, and
            // ReturnToPool's parking step waits until this finishes.
            lock (_lockObject)
            {
                if (_disposed) { throw new ObjectDisposedException(typeof(ConnectionPool).Name); }

                // Without pooling, only the shared connection is logged in. Credentials are
                // recorded only on success.
                if (!_connectionManager.PoolingEnabled)
                {
                    Connection connection = GetConnection(true);
                    LoginResult loginResult = Authentication.LoginForConnectionPool(connection, userId, password);

                    if (loginResult.Result == LoginResultCode.Successful)
                    {
                        _userId = userId;
                        _loggedInUser = loginResult.UserCode;
                        _passwordBytes = EncryptValue(password);
                    }

                    return loginResult;
                }
                else
                {
                    Connection connection = null;
                    try
                    {
                        // With pooling, a checked-out connection is logged in first. The idle
                        // connections are touched only if that succeeds.
                        connection = GetConnection(true);
                        LoginResult loginResult = Authentication.LoginForConnectionPool(connection, userId, password);
                        if (loginResult.Result == LoginResultCode.Successful)
                        {
                            connection.InternalConnection.SaveStateNextCommand = true;

                            LoginResult idleLoginResult = null;
                            for (int i = _idleConnections.Count - 1; i >= 0; i--)
                            {
                                InternalConnection internalConnection = _idleConnections[i];
                                Connection idleWrapper = new Connection(internalConnection);

                                try
                                {
                                    idleLoginResult = Authentication.LoginForConnectionPool(idleWrapper, userId, password);

                                    // On the first failing idle login, everything already done is
                                    // undone. Idle connections above index i and the checked-out
                                    // one are logged out, and the failing result is returned.
                                    // Example: idle indices 0 to 3 failing at 1 logs out 3 and 2.
                                    if (idleLoginResult.Result != LoginResultCode.Successful)
                                    {
                                        for (int j = _idleConnections.Count - 1; j > i; j--)
                                        {
                                            Connection idleConnection = new Connection(_idleConnections[j]);
                                            idleConnection.Logout(true);
                                            idleConnection.InternalConnection.SaveStateNextCommand = true;
                                        }

                                        connection.Logout(true);
                                        connection.InternalConnection.SaveStateNextCommand = true;
                                        loginResult = idleLoginResult;
                                        break;
                                    }

                                    internalConnection.SaveStateNextCommand = true;
                                }
                                catch
                                {
                                    // An idle connection that throws is closed and dropped, and
                                    // the loop continues with the next one.
                                    internalConnection.Close(false);
                                    _idleConnections.RemoveAt(i);
                                }
                            }

                            // After a rollback, loginResult holds the failing idle result.
                            // Credentials are therefore stored only when every attempt succeeded.
                            if (loginResult.Result == LoginResultCode.Successful)
                            {
                                _userId = userId;
                                _loggedInUser = loginResult.UserCode;
                                _passwordBytes = EncryptValue(password);
                            }
                        }
                        
                        return loginResult;
                    }
                    finally
                    {
                        // The checked-out connection is released on every outcome, including
                        // exceptions.
                        if (connection != null)
                        {
                            connection.Release();
                        }
                    }
                }              
            }
        }

        /// <summary>
        /// Internal method that calls SetBackgroundUser on every connection in the connection pool.
        /// </summary>
        /// <param name="application">The application to set as the background user.</param>
        /// <param name="module">The module for the specified application to use.</param>
        /// <returns>The LoginResult from the SetBackgroundUser attempt.</returns>
        internal LoginResult SetBackgroundUser(String application, String module)
        {
            // Same structure and rollback as Login, applied with a background application and
            // module instead of a user login.
            lock (_lockObject)
            {
                if (_disposed) { throw new ObjectDisposedException(typeof(ConnectionPool).Name); }

                if (!_connectionManager.PoolingEnabled)
                {
                    Connection connection = GetConnection(true);
                    // Without pooling, the background user is set on the shared connection, and
                    // the values are recorded only on success.
                    LoginResult loginResult = connection.SetBackgroundUser(application, module, true);

                    if (loginResult.Result == LoginResultCode.Successful)
                    {
                        _application = application;
                        _module = module;
                        _loggedInUser = loginResult.UserCode;
                    }

                    return loginResult;
                }
                else
                {
                    Connection connection = null;
                    try
                    {
                        connection = GetConnection(true);
                        // The checked-out connection must succeed before any idle connection is
                        // changed.
                        LoginResult loginResult = connection.SetBackgroundUser(application, module, true);
                        if (loginResult.Result == LoginResultCode.Successful)
                        {
                            connection.InternalConnection.SaveStateNextCommand = true;

                            LoginResult idleLoginResult = null;
                            for (int i = _idleConnections.Count - 1; i >= 0; i--)
                            {
                                InternalConnection internalConnection = _idleConnections[i];
                                Connection idleWrapper = new Connection(internalConnection);

                                try
                                {
                                    idleLoginResult = idleWrapper.SetBackgroundUser(application, module, true);

                                    // On the first failing idle connection, connections already
                                    // switched and the checked-out one are logged out, and the
                                    // failing result is returned.
                                    if (idleLoginResult.Result != LoginResultCode.Successful)
                                    {
                                        for (int j = _idleConnections.Count - 1; j > i; j--)
                                        {
                                            Connection idleConnection = new Connection(_idleConnections[j]);
                                            idleConnection.Logout(true);
                                            idleConnection.InternalConnection.SaveStateNextCommand = true;
                                        }

                                        connection.Logout(true);
                                        connection.InternalConnection.SaveStateNextCommand = true;
                                        loginResult = idleLoginResult;
                                        break;
                                    }

                                    internalConnection.SaveStateNextCommand = true;
                                }
                                catch
                                {
                                    internalConnection.Close(false);
                                    _idleConnections.RemoveAt(i);
                                }
                            }

                            // After a rollback loginResult holds the failing result, so the values
                            // are stored only when all attempts succeeded.
                            if (loginResult.Result == LoginResultCode.Successful)
                            {
                                _application = application;
                                _module = module;
                                _loggedInUser = loginResult.UserCode;
                            }
                        }
                        
                        return loginResult;
                    }
                    finally
                    {
                        if (connection != null)
                        {
                            connection.Release();
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Internal method that calls Logout on every connection in the connection pool.
        /// </summary>
        internal void Logout()
        {
            lock (_lockObject)
            {
                if (_disposed) { throw new ObjectDisposedException(typeof(ConnectionPool).Name); }

                // Without pooling, stored identity is cleared only when the shared connection
                // reports a successful logout.
                if (!_connectionManager.PoolingEnabled)
                {
                    Connection connection = GetConnection(true);
                    if (connection.Logout(true))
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
                    // Idle connections are logged out, and ones that throw are closed and dropped.
                    // Identity is cleared unconditionally. A checked-out connection still carrying
                    // a user id is logged out when returned, through the last branch of
                    // ReturnToPool.
                    for (int i = _idleConnections.Count - 1; i >= 0; i--)
                    {
                        InternalConnection internalConnection = _idleConnections[i];
                        Connection connection = new Connection(internalConnection);

                        try
                        {
                            connection.Logout(true);
                            connection.InternalConnection.SaveStateNextCommand = true;
                        }
                        catch
                        {
                            internalConnection.Close(false);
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

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets a Connection object from the pool, and increases the pool size
        /// by one connection if needed.
        /// </summary>
        /// <param name="validateWorkstationId">Whether or not to ensure that the environment validates the Client Workstation ID specified by this pool's connection manager.</param>
        /// <returns>A Connection from this pool.</returns>
        internal Connection GetConnection(bool validateWorkstationId)
        {
            // A disposed pool returns null here instead of throwing, unlike the checks further
            // down.
            if (_disposed)
            {
                TraceWriter.WriteWarning("Unable to obtain connection as this pool has been disposed.");
                return null;
            }

            // Without pooling, the single shared connection is opened lazily under the lock, and
            // stored identity is replayed on it.
            if (!_connectionManager.PoolingEnabled)
            {
                lock (_lockObject)
                {
                    if (_nonPooledConnection == null)
                    {
                        InternalConnection internalConnection = new EcfConnection(_connectionConfiguration, _behaviorConfiguration, false, _connectionManager.LicensingModel, _connectionManager.ApplicationName);
                        internalConnection.ConnectionPool = this;

                        _nonPooledConnection = Connection.OpenAndWrap(internalConnection, true);

                        LoginResult loginResult = null;

                        if (_application != null)
                        {
                            loginResult = _nonPooledConnection.SetBackgroundUser(_application, _module, true);
                        }
                        else if (_userId != null)
                        {
                            loginResult = Authentication.LoginForConnectionPool(_nonPooledConnection, _userId, DecryptValue(_passwordBytes));
                        }

                        // A null result means no identity was stored, and that counts as success.
                        if (loginResult != null && loginResult.Result != LoginResultCode.Successful)
                        {
                            // Chosen from _userId before it is cleared below.
                            string attemptedAction = (_userId == null) ? "SetBackgroundUser" : "Login";

                            // Rejected identity is forgotten and the manager told, so later
                            // connections open without it.
                            _application = null;
                            _module = null;
                            _userId = null;
                            _passwordBytes = null;
                            _loggedInUser = null;

                            _connectionManager.OnLoginInvalidated();

                            throw new EcfConnectionException(
                                String.Format("The call to {0} on the new connection was unsuccessful. Login error message: {1}",
                                attemptedAction, loginResult.Errors),
                                _nonPooledConnection.ClientInfo.ServerHostName, _nonPooledConnection.ClientInfo.ServerPort, _nonPooledConnection.ServerInfo.ProcessId);
                        }

                        Connection.OnOpened(_nonPooledConnection, new ConnectionOpenedEventArgs());
                    }
                }

                return _nonPooledConnection;
            }
            else
            {
                try
                {
                    // Fast path takes a permit without waiting. On failure, permits held by
                    // collected wrappers are reclaimed first, then the call waits up to 10 s and
                    // throws.
                    if (!_availableConnections.Wait(0))
                    {
                        this.ClearTerminatedUsedConnections();

                        if (!_availableConnections.Wait(ConnectionWaitMaximumMilliseconds))
                        {
                            throw new InvalidOperationException(Resources.ConnectionPool_AllConnectionsInUse);
                        }
                    }
                }
                catch(Exception ex) when (ex is ObjectDisposedException || ex is ArgumentNullException)
                {
                    throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, ex);
                }

                // Dispose may have run while this thread waited for the permit.
                if (_disposed)
                {
                    throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed);
                }

                Connection connection = null;
                InternalConnection internalConnection = null;
                Dictionary<InternalConnection, String> connectionsToClose = new Dictionary<InternalConnection, string>();

                lock (_lockObject)
                {
                    // Prefers a fresh idle connection. Expired or unavailable ones are collected
                    // and closed at the end.
                    connection = TryGetIdleConnection(connectionsToClose);
                    if (connection == null)
                    {
                        // Created but not yet opened. Opening happens after the lock is released.
                        internalConnection = new EcfConnection(_connectionConfiguration, _behaviorConfiguration, false, _connectionManager.LicensingModel, _connectionManager.ApplicationName);
                        connection = new Connection(internalConnection);
                        internalConnection.ConnectionPool = this;

                        // A history is kept only when someone listens for terminated unreleased
                        // connections, since it is reported there.
                        if (ConnectionManager.HasUnreleasedConnectionsTerminatedEventHandler())
                        {
                            connection.CommandHistory = new CommandHistory(CommandHistoryLength);
                        }
                    }

                    // The first connection taken from an empty pool starts the 30-second cleanup
                    // timer.
                    if (_usedConnections.Count == 0 && _idleConnections.Count == 0 && _closeTimer != null)
                    {
                        _closeTimer.Change(CloseTimerInterval, CloseTimerInterval);
                    }

                    // Registered before opening so that a failure path can find the entry and
                    // return its permit.
                    _usedConnections.Add(new ConnectionAndCommands(connection));
                }

                // Newly created connection: open it and replay identity outside the lock.
                if (internalConnection != null)
                {
                    bool permitReleased = false;
                    try
                    {
                        var conOptions = new ConnectionOptions("", _connectionManager.LicensingModel);
                        conOptions.EnvironmentPauseStatusChangedEventHandler = _pauseHandler;
                        // From here connection refers to the wrapper that OpenAndWrap returns.
                        connection = Connection.OpenAndWrap(internalConnection, validateWorkstationId, conOptions);

                        LoginResult loginResult = null;

                        if (_application != null)
                        {
                            loginResult = connection.SetBackgroundUser(_application, _module, true);
                        }
                        else if (_userId != null)
                        {
                            loginResult = Authentication.LoginForConnectionPool(connection, _userId, DecryptValue(_passwordBytes));
                        }

                        // Rejected stored identity is cleared, the manager notified, the slot
                        // freed and the error thrown with server details.
                        if (loginResult != null && loginResult.Result != LoginResultCode.Successful)
                        {
                            string attemptedAction = (_userId == null) ? "SetBackgroundUser" : "Login";

                            lock (_lockObject)
                            {
                                _application = null;
                                _module = null;
                                _userId = null;
                                _passwordBytes = null;
                                _loggedInUser = null;

                                _connectionManager.OnLoginInvalidated();

                                this.RemoveUsedConnection(connection);
                                // Tells the catch below that the permit is already back, so a
                                // second one is not released.
                                permitReleased = true;
                            }

                            throw new EcfConnectionException(
                                String.Format("The call to {0} on the new connection was unsuccessful. Login error message: {1}",
                                attemptedAction, loginResult.Errors),
                                connection.ClientInfo.ServerHostName, connection.ClientInfo.ServerPort, connection.ServerInfo.ProcessId);
                        }
                    }
                    catch
                    {
                        if (!permitReleased)
                        {
                            this.RemoveUsedConnection(connection);
                        }

                        throw;
                    }

                    Connection.OnOpened(connection, new ConnectionOpenedEventArgs());
                }
                else
                {
                    // Reused idle connection: restart its own keep-alive, ping it, and attach the
                    // pause handler. New connections get the handler through ConnectionOptions
                    // instead.
                    connection.InitializeKeepAliveTimer();
                    connection.SendKeepAlive();
                    connection.EnvironmentPauseStatusChanged += _pauseHandler;
                }

                // Connections gathered as expired are closed only after the lock is released.
                CloseOldIdleConnections(connectionsToClose);

                return connection;
            }
        }

        /// <summary>
        /// Must be called with _lockObject held. It takes from the end, so the most recently parked
        /// connection goes first, and every entry examined is removed. Example: [A, B, C] with C
        /// unavailable and B fresh marks C UNAVAILABLE, returns B and leaves A.
        /// </summary>
        private Connection TryGetIdleConnection(Dictionary<InternalConnection, String> connectionsToClose)
        {
            if (_idleConnections == null || _idleConnections.Count < 1) { return null; }

            DateTime now = DateTime.Now;

            for (int i = _idleConnections.Count - 1; i >= 0; i--)
            {
                InternalConnection internalConnection = _idleConnections[i];
                _idleConnections.RemoveAt(i);

                // The keep-alive stops once the list is empty, even though the connection just
                // taken may be handed out.
                if (_idleConnections.Count == 0)
                {
                    this.DisableKeepAliveTimer();
                }

                // Unavailable connections are never reused and are closed with reason UNAVAILABLE.
                if (!internalConnection.Unavailable)
                {
                    // Idle age is checked before total lifetime, so a connection failing both is
                    // reported as IDLE-LIMIT-EXCEEDED.
                    if (DateTime.Compare(internalConnection.TimeAddedToPool.Add(_idleLifetime), now) <= 0)
                    {
                        connectionsToClose.Add(internalConnection, "IDLE-LIMIT-EXCEEDED");
                    }
                    else if (DateTime.Compare(internalConnection.TimeOpened.Add(_maximumLifetime), now) <= 0)
                    {
                        connectionsToClose.Add(internalConnection, "LIFETIME-EXCEEDED");
                    }
                    else
                    {
                        // Since we're pulling this connection from idle to in use, we'll need
                        // to reset its saved state on next command.
                        internalConnection.RevertStateNextCommand = true;

                        return new Connection(internalConnection);
                    }
                }
                else
                {
                    connectionsToClose.Add(internalConnection, "UNAVAILABLE");
                }
            }

            return null;
        }


        /// <summary>
        /// Protects with the Windows data protection API in LocalMachine scope, so any process on
        /// the same machine can unprotect it with the same entropy. Any failure yields an empty
        /// array instead of an exception.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static byte[] EncryptValue(string valueToEncrypt)
        {
            try
            {
                byte[] plainText = Encoding.UTF8.GetBytes(valueToEncrypt);
                return System.Security.Cryptography.ProtectedData.Protect(plainText, s_entropy, System.Security.Cryptography.DataProtectionScope.LocalMachine);
            }
            catch
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Reverses EncryptValue and needs the same entropy and scope. Any failure, including null
        /// input, returns String.Empty instead of throwing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static string DecryptValue(byte[] valueToDecrypt)
        {
            try
            {
                byte[] decodedBytes = System.Security.Cryptography.ProtectedData.Unprotect(valueToDecrypt, s_entropy, System.Security.Cryptography.DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(decodedBytes);
            }
            catch
            {
                return String.Empty;
            }
        }

        #endregion
    }
}
