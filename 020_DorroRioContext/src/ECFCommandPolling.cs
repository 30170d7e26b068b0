using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DorroRio.Communication;
using DorroRio.Diagnostics;

namespace DorroRio.Context
{
    /// <summary>
    /// Process-wide poller that, once initialized, runs cache-clearing commands on a pooled
    /// connection every 60 seconds.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ECFCommandPolling : IDisposable
    {
        #region Instance

        public static readonly ECFCommandPolling Instance = new ECFCommandPolling();

        #endregion

        #region Member Variables

        private const int TimerFrequencyMS = 60000;
        private readonly object _initializationLock = new object();
        private Timer _timer;
        private ConnectionManager _pooledConnectionManager;

        #endregion

        #region Constructors

        public ECFCommandPolling()
        {
            // The timer is created stopped; only Initialize starts it.
            _timer = new Timer(TimerCallback, null, Timeout.Infinite, Timeout.Infinite);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This will get a list of types that currently need to poll for commands as a general pattern.
        /// Each type will be used to generate an instance at runtime. This allows us to bring in cache-related
        /// components without making this assembly depend on caches.
        /// </summary>
        private List<ISupportsCommandPolling> GetCommandListProviders()
        {
            List<ISupportsCommandPolling> list = new List<ISupportsCommandPolling>();
            GenericInstanceFactory<ISupportsCommandPolling> factory = new GenericInstanceFactory<ISupportsCommandPolling>();

            // The provider is loaded by type name so this assembly needs no reference to caching;
            // if the type cannot be resolved the factory yields null, which RunCommandsInner
            // skips.
            list.Add(factory.Create("DorroRio.Data.Caching.Web.ClearSettingsCachesPoll,  DorroRio.Data.Caching.Web"));

            return list;
        }

        /// <summary>
        /// Only the first manager is kept; later calls return early. If the lock is not taken
        /// within 30 seconds, the call silently does nothing.
        /// </summary>
        public virtual void Initialize(ConnectionManager pooledConnectionManager)
        {
            if (_pooledConnectionManager != null)
            {
                return;
            }

            if (Monitor.TryEnter(_initializationLock, TimeSpan.FromMinutes(0.5)))
            {
                try
                {
                    // Checked again under the lock because another thread may have finished
                    // initializing while this one waited.
                    if (_pooledConnectionManager != null)
                    {
                        return;
                    }

                    _pooledConnectionManager = pooledConnectionManager;
                    // The first tick comes one full period after initialization, not immediately.
                    _timer.Change(TimerFrequencyMS, TimerFrequencyMS);
                }
                finally
                {
                    Monitor.Exit(_initializationLock);
                }
            }
        }

        public void Dispose()
        {
            // The timer is stopped before the lock is taken, so no new ticks start even if the
            // lock wait times out and the fields are left in place.
            _timer.Change(Timeout.Infinite, Timeout.Infinite);

            if (Monitor.TryEnter(_initializationLock, TimeSpan.FromMinutes(0.5)))
            {
                _timer.Dispose();
                _timer = null;
                _pooledConnectionManager = null;
                Monitor.Exit(_initializationLock);
            }
        }

        /// <summary>
        /// Functions called via repeating timer event. This is our first entry point into the code.
        /// </summary>
        /// <remarks>
        /// This is threaded so any time this is called, expects to be called in its own thread.
        /// </remarks>
        private void TimerCallback(object source)
        {
            RunCommands();
        }

        /// <summary>
        /// This function gets called from the Timer and causes commands to run.
        /// </summary>
        private void RunCommands()
        {
            // Null means no manager, the server is not UP, or the connection could not be
            // obtained, and that tick is skipped.
            Connection pooledConnection = GetPooledConnection();
            if (pooledConnection == null)
            {
                return;
            }

            try
            {
                RunCommandsInner(pooledConnection);
            }
            catch
            {
                // A failing provider or command is swallowed so that a bad tick cannot throw
                // on the timer thread.
            }
            finally
            {
                // The pooled connection is always released, even when a provider or command
                // throws.
                pooledConnection.Release();
            }
        }

        private void RunCommandsInner(Connection pooledConnection)
        {
            // Setup PollOptions where all the polling commands will be stored.
            List<ISupportsCommandPolling> list = GetCommandListProviders();
            PollOptions pollOptions = new PollOptions();

            // For Each class that derives from interface ISupportsCommandPolling, call its OnPoll() so that class can 
            // configure its commands it needs to run.
            foreach (ISupportsCommandPolling commandPollContainer in list)
            {
                commandPollContainer?.OnPoll(pooledConnection, pollOptions);
            }
            
            // This executes all the commands configure above.  Allows us to group them together so that they can be using
            // batching and done more efficiently.
            pollOptions.ExecuteCommands(pooledConnection);
        }

        /// <summary>
        /// Gets a pooled connection after first validating that:
        ///  1. The ConnectionManager is setup
        ///  2. The ECF servers are configured and running
        /// </summary>
        /// <returns>a pooled connection if successful, otherwise null</returns>
        private Connection GetPooledConnection()
        {
            ConnectionManager connectionManager = _pooledConnectionManager;
            if (connectionManager == null)
            {
                return null;
            }

            // Only the exact ordinal string "UP" counts as available.
            string status = connectionManager.CheckServerStatus(ConnectionTypes.PooledConnection);
            if (status.Equals("UP", StringComparison.Ordinal) == false)
            {
                return null;
            }

            Connection connection = null;

            try
            {
                // Any failure getting the connection is swallowed so that a bad tick cannot throw
                // on the timer thread.
                connection = connectionManager[ConnectionTypes.PooledConnection];
            }
            catch
            {
            }

            return connection;
        }
        #endregion
    }
}
