/*
 * Shared base for the engine-specific query providers: it opens connections from a stored
 * connection string and runs a stored procedure, a fallback query or both, returning an open data
 * reader. Subclasses supply only the connection wrapper, command construction and recognition of
 * their engine's missing-procedure error. Callers take an opened connection from GetConnection,
 * run commands on it and dispose it themselves.
 */
using System;
using System.Data;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    internal abstract class GenericDbDataProvider : IQueryDataProvider
    {
        private string _connectionString;

        public abstract string Test();

        protected abstract IDbCommand BuildStoredProcedureCommand(string storedProcedureName, IDbConnection conn);
        protected abstract IDbCommand BuildQueryCommand(string query, IDbConnection conn);
        protected abstract IDataProviderConnection GetConnection(string connectionString);
        protected abstract Boolean IsStoredProcedureNotFoundException(Exception ex);

        public GenericDbDataProvider(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Tries the stored procedure first when one is named. Only an error the subclass
        /// recognises as a missing procedure falls through to the query; any other error is
        /// rethrown with its original stack. Returns null when the query is empty and the procedure
        /// was not run or was not found.
        /// </summary>
        public IDataReader ExecuteStoredProcedureWithFallbackQuery(IDataProviderConnection conn, string storedProcedure, string query, int timeoutInSeconds)
        {
            if (!string.IsNullOrEmpty(storedProcedure))
            {
                try
                {
                    return ExecuteStoredProcedure(conn, storedProcedure, timeoutInSeconds);
                }
                catch (Exception ex)
                {
                    if (!IsStoredProcedureNotFoundException(ex)) throw;
                }
            }

            if (!string.IsNullOrEmpty(query))
            {
                return ExecuteQuery(conn, query, timeoutInSeconds);
            }
            return null;
        }

        private IDataReader ExecuteStoredProcedure(IDataProviderConnection conn, string storedProcedureName, int timeoutInSeconds)
        {
            return ExecuteCommand(BuildStoredProcedureCommand(storedProcedureName, conn.Connection), timeoutInSeconds);
        }

        protected IDataReader ExecuteQuery(IDataProviderConnection conn, string query)
        {
            // The -1 timeout is the sentinel that leaves the command's default timeout unchanged.
            return ExecuteQuery(conn, query, -1);
        }

        private IDataReader ExecuteQuery(IDataProviderConnection conn, string query, int timeoutInSeconds)
        {
            return ExecuteCommand(BuildQueryCommand(query, conn.Connection), timeoutInSeconds);
        }

        private IDataReader ExecuteCommand(IDbCommand command, int timeoutInSeconds)
        {
            // A negative timeout keeps the provider's default CommandTimeout, while zero and
            // positive values are applied as given.
            if (timeoutInSeconds >= 0)
            {
                command.CommandTimeout = timeoutInSeconds;
            }
            return command.ExecuteReader();
        }

        /// <summary>
        /// Returns an open wrapper that the caller must dispose. If opening fails, the error is
        /// rethrown as DBServerException naming the server and database, using the inner
        /// exception's message when it is non-empty and the outer message otherwise.
        /// </summary>
        public IDataProviderConnection GetConnection()
        {
            var conn = GetConnection(_connectionString);
            try
            {
                conn.Connection.Open();
            }
            catch (Exception ex)
            {
                string errorMessage = "Error collecting SQL Data from server '" + conn.Hostname + "' and database '" + conn.DatabaseName + "': ";
                if (ex.InnerException != null && ex.InnerException.Message != "")
                {
                    errorMessage += ex.InnerException.Message;
                }
                else
                {
                    errorMessage += ex.Message;
                    throw new DBServerException(errorMessage);
                }
                throw new DBServerException(errorMessage);
            }

            return conn;
        }

        /// <summary>
        /// Reads host and instance from a wrapper that is never opened, so the values come from the
        /// connection string alone.
        /// </summary>
        public void GetHostAndInstance(out string host, out string instance)
        {
            var conn = GetConnection(_connectionString);
            host = conn.ResourceHost;
            instance = conn.ResourceInstance;
        }
    }
}
