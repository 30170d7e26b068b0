using DorroRio.Communication;
using DorroRio.Context;
using Epic.Clinical.ICU.ICUMonitor.Services;
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Override of Epic Context for Monitor Shell
    /// </summary>
    public class MonitorEpicContext : IEpicContext
    {
        private Connection _conn;  // Reuse the Epic context with the stored connection and user
        private User _User; // Reuse the Epic context with the stored connection and user

        /// <summary>
        /// Gets a connection for the <see cref="IEpicContext"/>.
        /// </summary>
        public Connection Connection
        {
            get
            {
                // The connection is created on first use and cached. If creation fails it stays
                // null, and the next access tries again.
                if (_conn == null)
                {
                    string out_ErrorMessage;
                    _conn = ServiceLayer.Instance.CreateStandaloneConnection(out out_ErrorMessage);
                    if (_conn != null)
                    {
                        // The connection runs under the background user rather than the logged-in
                        // user.
                        _conn.SetBackgroundUser("ICU", null);
                    }
                }
                return _conn;
            }
        }

        /// <summary>
        /// Returns the currently logged in user for <see cref="IEpicContext"/>.
        /// </summary>
        public User User
        {
            get
            {
                // The user is rebuilt whenever the app's logged-in user ID changes, so a login
                // switch is picked up without replacing this context.
                if (_User == null || _User.InternalId != AppShell.App.UserID)
                {
                    _User = new MonitorUser(AppShell.App.UserID, AppShell.App.UserName);
                }
                return _User;
            }
        }

        /// <summary>
        /// Gets a pooled connection (a connection whose lifetime is managed by a connection pool)
        /// for the <see cref="IEpicContext"/>.
        /// </summary>
        public Connection PooledConnection
        {
            // No separate pool is kept; this returns the same cached standalone connection.
            get { return Connection; }
        }

        /// <summary>
        /// returns the authentication result.
        /// </summary>
        /// <returns>The authentication result.</returns>
        public AuthenticationResult GetAuthenticationResult()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the current time on the database.
        /// </summary>
        /// <returns>The current time on the database.</returns>
        public DateTime GetDatabaseTime()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the current UTC time on the database.
        /// </summary>
        /// <returns>The current UTC time on the database.</returns>
        public DateTime GetDatabaseTimeUTC()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the current shell context.
        /// </summary>
        /// <typeparam name="T">The shell context type.</typeparam>
        /// <returns>The current shell context.</returns>
        public T GetShell<T>() where T : IShellContext
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the Terminal Services mode, for security.
        /// </summary>
        public TerminalServicesMode TerminalServicesMode
        {
            get { throw new NotImplementedException(); }
        }
    }
}
