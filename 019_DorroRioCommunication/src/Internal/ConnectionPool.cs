using DorroRio.Communication.Configuration;
using DorroRio.Communication.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
namespace DorroRio.Communication.Internal
{
    internal sealed class ConnectionPool : IDisposable
    {
        #region Fields
        private EnvironmentConfig _connectionConfiguration;
        private readonly ConnectionManager _connectionManager;
        private string _behaviorConfiguration;
        private string _userId;
        private string _loggedInUser;
        private byte[] _passwordBytes;
        private List<InternalConnection> _idleConnections;
        private Connection _nonPooledConnection;
        private System.Threading.Timer _closeTimer;
        private TimeSpan _idleLifetime;
        private TimeSpan _maximumLifetime;
        private bool _disposed = false;
        private readonly object _lockObject = new object();
        private System.Threading.Timer _keepAliveTimer;
        private int _keepAliveInterval;
        private readonly object _lockTimer = new object();
        private readonly TimeSpan CloseTimerInterval = new TimeSpan(0, 0, 30);
        private int _maxConnections;
        private int _maxIdleConnections;
        private List<ConnectionAndCommands> _usedConnections;
        private SemaphoreSlim _availableConnections;
        private readonly object _lockUsedConnectionCleanup = new object();
        private EventHandler<EnvironmentPausedEventArgs> _pauseHandler;
        #endregion Fields
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionPool"/> class.
        /// </summary>
        /// <param name="connectionManager">The connection manager that owns this connection pool.</param>
        /// <param name="connectionConfiguration">The connection configuration used to create new connections.</param>
        /// <param name="behaviorConfiguration">The behavior configuration used to create new connections.</param>
        /// <param name="pauseHandler"> Event handler for environment pause events. </param>
        internal ConnectionPool(
            ConnectionManager connectionManager,
            EnvironmentConfig connectionConfiguration,
            string behaviorConfiguration,
            EventHandler<EnvironmentPausedEventArgs> pauseHandler)
        {
            _connectionManager = connectionManager;
            _connectionConfiguration = connectionConfiguration;
            _behaviorConfiguration = behaviorConfiguration;
            _pauseHandler = pauseHandler;
            if (_connectionManager.PoolingEnabled)
            {
                _maxConnections = connectionConfiguration.PooledMaximumOpenConnections;
                // Values below 1 fall back to 200, and values above 1000 are capped at 1000. This
                // count sizes the semaphore that limits how many connections are handed out.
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
                _idleLifetime = new TimeSpan(0, 0, connectionConfiguration.PooledMaximumIdleSeconds);
                _maximumLifetime = new TimeSpan(0, 0, connectionConfiguration.PooledMaximumLifetimeSeconds);
                // Both timers are created stopped (-1 due time). They are started only when
                // connections are handed out or go idle.
                _closeTimer = new Timer(new TimerCallback(this.CloseTimerCallback), null, -1, -1);
                _keepAliveTimer = new Timer(new TimerCallback(KeepAliveTimerCallback), null, -1, -1);
                _maxIdleConnections = connectionConfiguration.PooledMaximumIdleConnections;
                // A negative idle limit falls back to 20. Zero is allowed and keeps no idle
                // connections.
                if (_maxIdleConnections < 0)
                {
                    _maxIdleConnections = 20;
                }
            }
        }
        #endregion Constructors
        #region Internal Methods
        /// <summary>
        /// Callback function that returns a used connection to the pool.
        /// Connections that are no longer open, or that belong to a disposed or non-pooled pool, are not kept.
        /// If the maximum idle pool size is reached, the lifetime is exceeded or the pool login fails,
        /// then the connection is closed.
        /// Otherwise, the connection is returned for future use.
        /// </summary>
        /// <param name="connection">Connection to return to the pool.</param>
        internal void ReturnToPool(Connection connection)
        {
            if (_disposed)
            {
                // Closing is raised only for connections that are still open, while Closed is
                // always raised. The pool reference is cleared first so that the close does not
                // call back into this pool.
                if (connection.State == ConnectionState.Open)
                {
                    Connection.OnClosing(connection, new ConnectionClosingEventArgs("POOL-DISPOSED"));
                }
                connection.InternalConnection.ConnectionPool = null;
                connection.InternalConnection.Close(false);
                Connection.OnClosed(connection, new ConnectionClosedEventArgs("POOL-DISPOSED"));
            }
            else if (connection.State != ConnectionState.Open)
            {
                // A connection that is already closed only frees its slot. When pooling is off,
                // the single shared connection is dropped so the next GetConnection opens a new
                // one.
                if (!(_connectionManager.PoolingEnabled))
                {
                    lock (_lockObject)
                    {
                        // Free up the use of the non-pooled connection.
                        _nonPooledConnection = null;
                    }
                }
                else
                {
                    RemoveUsedConnection(connection);
                }
            }
            else if (!(_connectionManager.PoolingEnabled))
            {
                Connection.OnClosing(connection, new ConnectionClosingEventArgs("RELEASED"));
                connection.InternalConnection.Close(false);
                Connection.OnClosed(connection, new ConnectionClosedEventArgs("CLOSED"));
                lock (_lockObject)
                {
                    // Free up the use of the non-pooled connection.
                    if (ReferenceEquals(connection, _nonPooledConnection))
                    {
                        _nonPooledConnection = null;
                    }
                }
            }
            else
            {
                Connection.OnClosing(connection, new ConnectionClosingEventArgs("RETURN-TO-POOL"));
                DateTime now = DateTime.Now;
                DateTime timeOpened = connection.InternalConnection.TimeOpened;
                // A connection past its maximum lifetime is closed instead of being kept idle. A
                // TimeOpened of exactly now plus zero lifetime also counts as expired, since the
                // comparison uses <=.
                if (DateTime.Compare(timeOpened.Add(_maximumLifetime), now) <= 0)
                {
                    connection.InternalConnection.Close(false);
                    Connection.OnClosed(connection, new ConnectionClosedEventArgs("LIFETIME-EXCEEDED"));
                    RemoveUsedConnection(connection);
                }
                else
                {
                    Connection.OnClosed(connection, new ConnectionClosedEventArgs("RETURN-TO-POOL"));
                    bool closeConnection = false;
                    lock (_lockObject)
                    {
                        RemoveUsedConnection(connection);
                        // Once the idle list holds _maxIdleConnections entries, a returned
                        // connection is closed rather than kept. A limit of zero means nothing is
                        // ever kept idle.
                        if (_idleConnections.Count < _maxIdleConnections)
                        {
                            connection.InternalConnection.TimeAddedToPool = DateTime.Now;
                            LoginResult loginResult;
                            // The connection is logged in again only when its user differs from
                            // the pool user. A failed login, or an exception treated as a failure,
                            // causes the connection to be closed below.
                            if (connection.ClientInfo.LoggedInUserId != _loggedInUser)
                            {
                                if (_userId != null)
                                {
                                    loginResult = null;
                                    try
                                    {
                                        // Don't pass in the validate workstation id information, since we just
                                        // used the connection for a while so it should be fine.
                                        loginResult = Authentication.LoginForConnectionPool(connection, _userId, DecryptValue(_passwordBytes));
                                    }
                                    catch { }
                                    if (loginResult == null || loginResult.Result != LoginResult.ResultCode.Success)
                                    {
                                        closeConnection = true;
                                    }
                                    else
                                    {
                                        connection.InternalConnection.SaveStateNextCommand = true;
                                    }
                                }
                                else
                                {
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
                                // A workstation id validated earlier is reused. Otherwise the
                                // manager's id is assigned and the value read back from the
                                // connection is cached as validated.
                                if (!String.IsNullOrEmpty(_connectionManager.ValidatedWorkstationId))
                                {
                                    connection.ClientInfo.WorkstationId = _connectionManager.ValidatedWorkstationId;
                                }
                                else
                                {
                                    connection.WorkstationId = _connectionManager.WorkstationId;
                                    _connectionManager.ValidatedWorkstationId = connection.WorkstationId;
                                }
                                connection.SendKeepAlive();
                                connection.DisableKeepAliveTimer();
                                InternalConnection internalConnection = connection.InternalConnection;
                                // Only the wrapper is disposed here. The InternalConnection stays
                                // open in the idle list, and its link to the disposed wrapper is
                                // cleared.
                                connection.Dispose(false);
                                internalConnection.ConnectionWrapper = null;
                                _idleConnections.Add(internalConnection);
                                // The keep-alive timer runs only while the idle list is non-empty,
                                // so it is started when the first connection is added.
                                if (_idleConnections.Count == 1)
                                {
                                    EnableKeepAliveTimer(internalConnection.ClientInfo.KeepAliveInterval);
                                }
                            }
                        }
                        else
                        {
                            closeConnection = true;
                        }
                    }
                    // The close happens outside _lockObject, so a slow close does not hold up
                    // other pool users.
                    if (closeConnection)
                    {
                        connection.InternalConnection.Close(false);
                    }
                }
            }
        }
        private void EnableKeepAliveTimer(int keepAliveInterval)
        {
            if (_keepAliveTimer != null && keepAliveInterval > 0)
            {
                // keepAliveInterval is in seconds. For example, 30 becomes 30000 ms as both the
                // due time and the period.
                _keepAliveInterval = keepAliveInterval * 1000;
                _keepAliveTimer.Change(_keepAliveInterval, _keepAliveInterval);
            }
        }
        private void DisableKeepAliveTimer()
        {
            // Checking _keepAliveInterval skips the Change call when the timer was never started.
            if (_keepAliveTimer != null && _keepAliveInterval > 0)
            {
                _keepAliveTimer.Change(-1, -1);
            }
        }
        private void RemoveUsedConnection(Connection connection)
        {
            if (connection != null)
            {
                int availableConnectionCount;
                lock (_lockObject)
                {
                    // Remove from _usedConnections.
                    for (int i = _usedConnections.Count - 1; i >= 0; i--)
                    {
                        ConnectionAndCommands connectionAndCommand = _usedConnections[i];
                        // Entries hold weak references, so a wrapper that was collected never
                        // matches here. Such entries are left for ClearTerminatedUsedConnections,
                        // which frees their slots.
                        if (ReferenceEquals(connectionAndCommand.ConnectionReference.Target, connection))
                        {
                            _usedConnections.RemoveAt(i);
                            break;
                        }
                    }
                }
                // Release our semaphore-slim to allow someone to grab this connection.
                try
                {
                    // Every removal gives back one semaphore slot, even when no matching entry was
                    // found in the used list, because the slot was taken in GetConnection before
                    // the connection was tracked.
                    availableConnectionCount = _availableConnections.Release();
                }
                catch (ObjectDisposedException ex)
                {
                    throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, ex);
                }
                // If fewer than 20% of connection slots are available, then attempt a cleanup of unreleased connections so that new connections can be processed from the pool.
                if ((((100 * availableConnectionCount) / _maxConnections) < 20))
                {
                    ClearTerminatedUsedConnections();
                }
            }
        }
        public void Dispose()
        {
            if (!_disposed)
            {
                // _disposed is set before any cleanup, so ReturnToPool calls raised by the Release
                // calls below take the pool-disposed path instead of re-adding connections.
                _disposed = true;
                if (_keepAliveTimer != null)
                {
                    _keepAliveTimer.Dispose();
                }
                if (!(_connectionManager.PoolingEnabled))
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
                    lock (_lockObject)
                    {
                        if (_closeTimer != null)
                        {
                            _closeTimer.Dispose();
                            _closeTimer = null;
                        }
                        foreach (InternalConnection internalConnection in _idleConnections)
                        {
                            // Idle connections have no wrapper, so a temporary wrapper is made
                            // only to release each one.
                            Connection wrap = new Connection(internalConnection);
                            wrap.Release();
                        }
                        _idleConnections = null;
                        foreach (ConnectionAndCommands connectionAndCommand in _usedConnections)
                        {
                            if (connectionAndCommand.ConnectionReference.IsAlive)
                            {
                                ((Connection)connectionAndCommand.ConnectionReference.Target).Release();
                            }
                        }
                        _usedConnections = null;
                    }
                }
                if (_availableConnections != null)
                {
                    _availableConnections.Dispose();
                }
            }
        }
        private void KeepAliveTimerCallback(object sender)
        {
            lock (_lockObject)
            {
                if (_idleConnections != null)
                {
                    if (_idleConnections.Count > 0)
                    {
                        for (int i = _idleConnections.Count - 1; i >= 0; i--)
                        {
                            InternalConnection iconnection = _idleConnections[i];
                            try
                            {
                                iconnection.SendKeepAlive();
                            }
                            catch
                            {
                                // An idle connection whose keep-alive throws is dropped from the
                                // list without being closed. The walk runs backwards so that
                                // RemoveAt does not skip entries.
                                _idleConnections.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Callback function that is triggered when connections are released until all idle connections in the pool are
        /// closed.
        /// </summary>
        /// <param name="state">Unused.</param>
        private void CloseTimerCallback(object state)
        {
            // TryEnter prevents timer ticks from overlapping: a tick that finds the previous
            // cleanup still running is skipped.
            if (Monitor.TryEnter(_lockTimer))
            {
                try
                {
                    ConnectionCleanup();
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lockTimer);
                }
            }
        }
        /// <summary>
        /// Cleans up all unused connections in the connection pool.
        /// </summary>
        internal void ConnectionCleanup()
        {
            // First clear out any used connections (as the common case is that they've been disposed without our knowledge)
            // Note that this will return if there is nothing in the ushed connections list, which means that
            // everything has been released properly; we should be in idle connections stuff then.
            ClearTerminatedUsedConnections();
            // Clear old idle connections.
            // Add old, idle connections to be closed.
            Dictionary<InternalConnection, string> connectionsToClose = new Dictionary<InternalConnection, string>();
            // Expired idle connections are gathered under the lock, but closed after it is
            // released, because closing raises events that run user code.
            ClearOldIdleConnections(connectionsToClose);
            lock (_lockObject)
            {
                if (_usedConnections != null)
                {
                    // If 0 connections are still used and the idle connections is shrunk, then we're done with shrinking.
                    if (_usedConnections.Count == 0)
                    {
                        if (_idleConnections != null)
                        {
                            if (_idleConnections.Count == 0)
                            {
                                if (_closeTimer != null)
                                {
                                    _closeTimer.Change(-1, -1);
                                }
                            }
                        }
                    }
                }
            }
            CloseOldIdleConnections(connectionsToClose);
        }
        /// <summary>
        /// Iterates through a list of connections to close and calls Close on their InternalConnection with an appropriate
        /// event reason.
        /// </summary>
        /// <param name="connectionsToClose">The connection list to close.</param>
        private static void CloseOldIdleConnections(Dictionary<InternalConnection, string> connectionsToClose)
        {
            // Close old, idle connections.
            if (connectionsToClose == null || connectionsToClose.Count < 1)
            {
                return;
            }
            foreach (KeyValuePair<InternalConnection, string> pair in connectionsToClose)
            {
                Connection connection = new Connection(pair.Key);
                Connection.OnClosing(connection, new ConnectionClosingEventArgs(pair.Value));
                connection.InternalConnection.Close(false);
                Connection.OnClosed(connection, new ConnectionClosedEventArgs(pair.Value));
            }
        }
        /// <summary>
        /// Removes used connections whose wrappers were collected without being released and reports their command histories.
        /// </summary>
        private void ClearTerminatedUsedConnections()
        {
            // TryEnter skips the sweep when another thread is already running it. Callers here do
            // not wait for a concurrent sweep to finish.
            if (Monitor.TryEnter(_lockUsedConnectionCleanup))
            {
                List<CommandHistory> terminatedConnections;
                try
                {
                    // If the connection cannot allocate resources for an unreleased connection, we iterate through the connection list to see if any of them have gone out of scope which results in an unreleased connection terminated event.
                    terminatedConnections = new List<CommandHistory>();
                    lock (_lockObject)
                    {
                        if (_usedConnections == null || _usedConnections.Count < 1)
                        {
                            return;
                        }
                        int closedCount = 0;
                        for (int i = _usedConnections.Count - 1; i >= 0; i--)
                        {
                            ConnectionAndCommands connectionAndCommands = _usedConnections[i];
                            // Use weak references to prevent memory leaks.
                            if (!connectionAndCommands.ConnectionReference.IsAlive)
                            {
                                CommandHistory commandHistory = connectionAndCommands.CommandHistory;
                                if (commandHistory != null)
                                {
                                    bool foundSimilarHistory = false;
                                    // Histories that are Equal are merged into one entry with a
                                    // higher Count, so the event reports each distinct command
                                    // pattern once.
                                    foreach (CommandHistory terminatedConnectionHistory in terminatedConnections)
                                    {
                                        if (terminatedConnectionHistory.Equals(commandHistory))
                                        {
                                            terminatedConnectionHistory.Count++;
                                            foundSimilarHistory = true;
                                            break;
                                        }
                                    }
                                    if (!foundSimilarHistory)
                                    {
                                        terminatedConnections.Add(commandHistory);
                                    }
                                }
                                _usedConnections.RemoveAt(i);
                                closedCount++;
                            }
                        }
                        if (closedCount > 0)
                        {
                            // Release the all closed connections
                            try
                            {
                                // One semaphore slot is released per collected wrapper, matching
                                // the slot that was taken when it was handed out.
                                _availableConnections.Release(closedCount);
                            }
                            catch (ObjectDisposedException ex)
                            {
                                throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, ex);
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lockUsedConnectionCleanup);
                }
                // The unreleased-connection event is raised after both locks are let go, so
                // handler code cannot block the pool.
                if (terminatedConnections != null && terminatedConnections.Count > 0)
                {
                    _connectionManager.OnUnreleasedConnectionsTerminated(terminatedConnections);
                }
            }
        }
        /// <summary>
        /// Collects idle connections that have been idle for too long or are open for longer than their allowed maximum lifetime
        /// and removes them from the pool.
        /// </summary>
        /// <param name="connectionsToClose">The list of old connections to close.</param>
        private void ClearOldIdleConnections(Dictionary<InternalConnection, string> connectionsToClose)
        {
            DateTime now = DateTime.Now;
            lock (_lockObject)
            {
                if (_idleConnections == null || _idleConnections.Count < 1)
                {
                    return;
                }
                bool idleExceeded = false;
                // The list is walked from newest to oldest. Once one entry is past its idle limit,
                // every earlier entry is also treated as idle-expired without being checked. This
                // relies on the list staying ordered by TimeAddedToPool.
                for (int i = _idleConnections.Count - 1; i >= 0; i--)
                {
                    InternalConnection internalConnection = _idleConnections[i];
                    // Idle time is tested before lifetime, so a connection past both limits is
                    // reported as IDLE-LIMIT-EXCEEDED.
                    if (!idleExceeded)
                    {
                        DateTime idleTimestamp = internalConnection.TimeAddedToPool;
                        if (DateTime.Compare(idleTimestamp.Add(_idleLifetime), now) <= 0)
                        {
                            idleExceeded = true;
                        }
                    }
                    if (idleExceeded)
                    {
                        // Add idle connection to the close list and remove from pool list.
                        connectionsToClose.Add(internalConnection, "IDLE-LIMIT-EXCEEDED");
                        _idleConnections.RemoveAt(i);
                    }
                    else
                    {
                        DateTime createdTimestamp = internalConnection.TimeOpened;
                        if (DateTime.Compare(createdTimestamp.Add(_maximumLifetime), now) <= 0)
                        {
                            // Add used connection that's past lifetime to the close list and remove from pool list.
                            connectionsToClose.Add(internalConnection, "LIFETIME-EXCEEDED");
                            _idleConnections.RemoveAt(i);
                        }
                    }
                }
                // With nothing left idle there is nothing to keep alive, so the timer is stopped.
                if (_idleConnections.Count == 0)
                {
                    DisableKeepAliveTimer();
                }
            }
        }
        #endregion Internal Methods
        #region Public Methods
        /// <summary>
        /// The specified credentials will be used for logins on all connections.
        /// </summary>
        /// <param name="userId">The user ID to use to log into Epic.</param>
        /// <param name="password">The password to use to log into Epic.</param>
        /// <returns>The result of the attempted login for the connection pool.</returns>
        internal LoginResult Login(String userId, String password)
        {
            lock (_lockObject)
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("ConnectionPool");
                }
                LoginResult returnValue;
                if (!(_connectionManager.PoolingEnabled))
                {
                    // With pooling off, the shared connection is logged in directly and is not
                    // released.
                    Connection connection = GetConnection(true);
                    returnValue = Authentication.LoginForConnectionPool(connection, userId, password);
                    if (returnValue.Result == LoginResult.ResultCode.Success)
                    {
                        _userId = userId;
                        _loggedInUser = returnValue.UserCode;
                        _passwordBytes = EncryptValue(password);
                    }
                    return returnValue;
                }
                else
                {
                    Connection connection = null;
                    try
                    {
                        connection = GetConnection(true);
                        returnValue = Authentication.LoginForConnectionPool(connection, userId, password);
                        if (returnValue.Result == LoginResult.ResultCode.Success)
                        {
                            connection.InternalConnection.SaveStateNextCommand = true;
                            LoginResult loginResult = null;
                            // Every idle connection is logged in with the new credentials. When
                            // one is rejected, the connections already switched are logged out,
                            // along with the first one, and the failing result is returned. Idle
                            // connections that throw are closed and dropped.
                            for (int i = _idleConnections.Count - 1; i >= 0; i--)
                            {
                                InternalConnection internalConnection = _idleConnections[i];
                                Connection poolConnection = new Connection(internalConnection);
                                try
                                {
                                    loginResult = Authentication.LoginForConnectionPool(poolConnection, userId, password);
                                    if (loginResult.Result != LoginResult.ResultCode.Success)
                                    {
                                        for (int j = _idleConnections.Count - 1; j > i; j--)
                                        {
                                            Connection logoutConnection = new Connection(_idleConnections[j]);
                                            logoutConnection.Logout(true);
                                            logoutConnection.InternalConnection.SaveStateNextCommand = true;
                                        }
                                        connection.Logout(true);
                                        connection.InternalConnection.SaveStateNextCommand = true;
                                        returnValue = loginResult;
                                        break;
                                    }
                                    else
                                    {
                                        internalConnection.SaveStateNextCommand = true;
                                    }
                                }
                                catch
                                {
                                    internalConnection.Close(false);
                                    _idleConnections.RemoveAt(i);
                                }
                            }
                            // Credentials are stored only when every login succeeded. The password
                            // is kept only in DPAPI-protected form.
                            if (returnValue.Result == LoginResult.ResultCode.Success)
                            {
                                _userId = userId;
                                _loggedInUser = returnValue.UserCode;
                                _passwordBytes = EncryptValue(password);
                            }
                        }
                        return returnValue;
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
        /// Logs out the pooled connections and clears the credentials used for the connection pool.
        /// </summary>
        internal void Logout()
        {
            lock (_lockObject)
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("ConnectionPool");
                }

                if (!(_connectionManager.PoolingEnabled))
                {
                    Connection connection = GetConnection(true);
                    // With pooling off, the credentials are cleared only when the logout reports
                    // success.
                    if (connection.Logout(true))
                    {
                        _userId = null;
                        _loggedInUser = null;
                        _passwordBytes = null;
                    }
                }
                else
                {
                    // Idle connections that fail to log out are closed and removed instead of
                    // being left with the old session.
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
                }
            }
        }
        internal Connection GetConnection(bool validateWorkstationId)
        {
            if (_disposed)
            {
                return null;
            }
            Connection connection;
            InternalConnection internalConnection;
            Dictionary<InternalConnection, string> connectionsToClose;
            if (!(_connectionManager.PoolingEnabled))
            {
                lock (_lockObject)
                {
                    if (_nonPooledConnection == null)
                    {
                        InternalConnection newInternalConnection = new EcfConnection(_connectionConfiguration, _behaviorConfiguration, false, _connectionManager.LicensingModel, _connectionManager.ApplicationName);
                        newInternalConnection.ConnectionPool = this;
                        _nonPooledConnection = Connection.OpenAndWrap(newInternalConnection, true);
                        LoginResult loginResult = null;
                        if (_userId != null)
                        {
                            loginResult = Authentication.LoginForConnectionPool(_nonPooledConnection, _userId, DecryptValue(_passwordBytes));
                        }
                        // A null result means no login was attempted, so that is not a failure. A
                        // rejected stored login clears the pool credentials and raises the
                        // manager's login-invalidated event before throwing.
                        if (loginResult != null && loginResult.Result != LoginResult.ResultCode.Success)
                        {
                            String loginStep = (_userId != null) ? "Login" : "SetBackgroundUser";
                            _userId = null;
                            _passwordBytes = null;
                            _loggedInUser = null;
                            _connectionManager.OnLoginInvalidated();
                            throw new EcfConnectionException(String.Format("The call to {0} on the new connection was unsuccessful. Login error message: {1}", loginStep, loginResult.Errors),
                                _nonPooledConnection.ClientInfo.ServerHostName, _nonPooledConnection.ClientInfo.ServerPort, _nonPooledConnection.ServerInfo.ProcessId);
                        }
                        Connection.OnOpened(_nonPooledConnection, new ConnectionOpenedEventArgs());
                    }
                }
                return _nonPooledConnection;
            }
            try
            {
                // A zero wait is tried first so that a free slot is taken without blocking. Only
                // when no slot is free is a sweep of collected wrappers attempted, followed by a
                // wait of up to 10 seconds.
                if (!_availableConnections.Wait(0))
                {
                    ClearTerminatedUsedConnections();
                    if (!_availableConnections.Wait(10 * 1000))
                    {
                        throw new InvalidOperationException(Resources.ConnectionPool_AllConnectionsInUse);
                    }
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is ArgumentNullException)
            {
                // SemaphoreSlim throws ObjectDisposedException once Dispose has run on the pool,
                // so the race with Dispose surfaces as the pool-disposed error.
                throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed, ex);
            }
            // Dispose may have run while this thread was waiting on the semaphore.
            if (_disposed)
            {
                throw new InvalidOperationException(Resources.ConnectionPool_ConnectionManagerIsDisposed);
            }
            connection = null;
            internalConnection = null;
            connectionsToClose = new Dictionary<InternalConnection, string>();
            lock (_lockObject)
            {
                connection = TryGetIdleConnection(connectionsToClose);
                if (connection == null)
                {
                    internalConnection = new EcfConnection(_connectionConfiguration, _behaviorConfiguration, false, _connectionManager.LicensingModel, _connectionManager.ApplicationName);
                    connection = new Connection(internalConnection);
                    internalConnection.ConnectionPool = this;
                    if (ConnectionManager.HasUnreleasedConnectionsTerminatedEventHandler())
                    {
                        connection.CommandHistory = new CommandHistory(10);
                    }
                }
                // First time outside of timer, start timer
                if (_usedConnections.Count == 0 && _idleConnections.Count == 0 && _closeTimer != null)
                {
                    _closeTimer.Change(CloseTimerInterval, CloseTimerInterval);
                }
                // Add new connection to existing used connections.
                _usedConnections.Add(new ConnectionAndCommands(connection));
            }
            // internalConnection is non-null only when a new connection was created. A connection
            // taken from the idle list was already opened and logged in.
            if (internalConnection != null)
            {
                bool slotReleased = false;
                try
                {
                    // Open connection
                    ConnectionOptions connectionOptions = new ConnectionOptions("", _connectionManager.LicensingModel);
                    connectionOptions.EnvironmentPauseStatusChangedEventHandler = _pauseHandler;
                    connection = Connection.OpenAndWrap(internalConnection, validateWorkstationId, connectionOptions);
                    LoginResult loginResult = null;
                    if (_userId != null)
                    {
                        loginResult = Authentication.LoginForConnectionPool(connection, _userId, DecryptValue(_passwordBytes));
                    }
                    if (loginResult != null && loginResult.Result != LoginResult.ResultCode.Success)
                    {
                        String loginStep = (_userId != null) ? "Login" : "SetBackgroundUser";
                        lock (_lockObject)
                        {
                            _userId = null;
                            _passwordBytes = null;
                            _loggedInUser = null;
                            _connectionManager.OnLoginInvalidated();
                            // RemoveUsedConnection also releases the slot, so the catch below
                            // does not release it again.
                            RemoveUsedConnection(connection);
                            slotReleased = true;
                        }
                        throw new EcfConnectionException(String.Format("The call to {0} on the new connection was unsuccessful. Login error message: {1}", loginStep, loginResult.Errors),
                            connection.ClientInfo.ServerHostName, connection.ClientInfo.ServerPort, connection.ServerInfo.ProcessId);
                    }
                }
                catch
                {
                    // remove item from "in use" list.
                    if (!slotReleased)
                    {
                        RemoveUsedConnection(connection);
                    }
                    throw;
                }
                Connection.OnOpened(connection, new ConnectionOpenedEventArgs());
            }
            else
            {
                connection.InitializeKeepAliveTimer();
                connection.SendKeepAlive();
                // The pause handler is attached again each time, since the wrapper was disposed
                // when the connection went idle.
                connection.EnvironmentPauseStatusChanged += _pauseHandler;
            }
            // Close old connections outside of the lock so that new connections can be added to the pool immediately
            // Closing a connection can trigger events handled by user code and take significant time as the EventHandlers execute
            // and we do not want to slow down the process of making new connections due to user code running. The old connections
            // have already been removed from the pool even though they have not been removed above yet, so new queries will not
            // try to acquire the outdated connections being closed below.
            CloseOldIdleConnections(connectionsToClose);
            return connection;
        }
        /// <summary>
        /// Iterates through _idleConnections until it finds a valid, unexpired connection
        /// </summary>
        /// <param name="connectionsToClose">List of known connections to be removed and closed due to being invalid.</param>
        /// <returns>An open, valid connection or null if none is available.</returns>
        private Connection TryGetIdleConnection(Dictionary<InternalConnection, string> connectionsToClose)
        {
            if (_idleConnections == null || _idleConnections.Count < 1)
            {
                return null;
            }
            DateTime now = DateTime.Now;
            // Move connections from idle list to in use list.
            for (int i = _idleConnections.Count - 1; i >= 0; i--)
            {
                InternalConnection internalConnection = _idleConnections[i];
                // Each candidate is taken out of the idle list whether or not it is usable.
                // Unusable ones are only added to connectionsToClose and are closed later, outside
                // the lock.
                _idleConnections.RemoveAt(i);
                if (_idleConnections.Count == 0)
                {
                    DisableKeepAliveTimer();
                }
                // Make sure connection has not gone unavailable in the time since we returned it.
                // If it has gone unavailable, move on to the next connection.
                if (!(internalConnection.Unavailable))
                {
                    // Make sure connection has not expired.
                    DateTime idleTimestamp = internalConnection.TimeAddedToPool;
                    if (DateTime.Compare(idleTimestamp.Add(_idleLifetime), now) <= 0)
                    {
                        // Add idle connection to the close list and move along.
                        connectionsToClose.Add(internalConnection, "IDLE-LIMIT-EXCEEDED");
                    }
                    else
                    {
                        // Make sure used connection is not past lifetime
                        DateTime createdTimestamp = internalConnection.TimeOpened;
                        if (DateTime.Compare(createdTimestamp.Add(_maximumLifetime), now) <= 0)
                        {
                            // Add used connection that's past lifetime to the close list and remove from pool list.
                            connectionsToClose.Add(internalConnection, "LIFETIME-EXCEEDED");
                        }
                        else
                        {
                            // Connection is valid, so we are done
                            internalConnection.RevertStateNextCommand = true;
                            return new Connection(internalConnection);
                        }
                    }
                }
                else
                {
                    // Add used connection that became unavailable to the close list and remove from pool list.
                    connectionsToClose.Add(internalConnection, "UNAVAILABLE");
                }
            }
            return null;
        }
        /// <summary>
        /// This method will encrypt the sensitive data passed in.
        /// </summary>
        /// <param name="valueToEncrypt">Data to be encrypted</param>
        /// <returns>Encrypted value as an array of bytes on success and an empty array of bytes on failure</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static byte[] EncryptValue(string valueToEncrypt)
        {
            try
            {
                var value = System.Text.Encoding.UTF8.GetBytes(valueToEncrypt);
                // LocalMachine scope lets any account on this machine decrypt the value, but not
                // another machine. The fixed entropy must be the same in Encrypt and Decrypt.
                return ProtectedData.Protect(value, s_entropy, DataProtectionScope.LocalMachine);
            }
            catch
            {
                // On failure an empty array is stored, and a later DecryptValue on it gives an
                // empty string.
                return Array.Empty<byte>();
            }
        }

        /// <summary>
        /// This method will decrypt the sensitive data passed in.
        /// </summary>
        /// <param name="valueToDecrypt">Data to be decrypted</param>
        /// <returns>Decrypted value on success and an empty String on failure</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static string DecryptValue(byte[] valueToDecrypt)
        {
            try
            {
                var value = ProtectedData.Unprotect(valueToDecrypt, s_entropy, DataProtectionScope.LocalMachine);
                return System.Text.Encoding.UTF8.GetString(value);
            }
            catch
            {
                // On failure an empty string is passed on to the login, which then fails rather
                // than throwing here.
                return string.Empty;
            }
        }

        private static readonly byte[] s_entropy = System.Text.Encoding.UTF8.GetBytes("EPIC:ECF:Entropy");
        #endregion Public Methods
        #region Internal Properties
        internal ConnectionManager ConnectionManager
        {
            get
            {
                return _connectionManager;
            }
        }
        internal bool Disposed
        {
            get
            {
                return _disposed;
            }
        }
        #endregion Internal Properties
        #region Public Properties
        /// <summary>
        /// Returns the number of idle connections.
        /// </summary>
        public int IdleConnectionCount
        {
            get
            {
                // After Dispose the lists are set to null, so counts are reported as zero instead
                // of being read.
                if (_disposed)
                {
                    return 0;
                }
                else
                {
                    return _idleConnections.Count;
                }
            }
        }
        /// <summary>
        /// Returns the number of in use connections
        /// </summary>
        public int UsedConnectionCount
        {
            get
            {
                if (_disposed)
                {
                    return 0;
                }
                else
                {
                    return _usedConnections.Count;
                }
            }
        }
        #endregion Public Properties
    }
}
