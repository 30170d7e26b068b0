/*
 * MS SQL Server provider for GenericDbDataProvider, using SqlConnection and SqlCommand. Its
 * connection test also checks the account's server-level VIEW SERVER STATE permission.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    class MsSqlQueryDataProvider : GenericDbDataProvider
    {
        /// <summary>
        /// fn_my_permissions lists only the permissions the current login holds, so this filtered
        /// query returns a row only when VIEW SERVER STATE is granted.
        /// </summary>
        private const string QUERY_PERMISSIONS = "SELECT permission_name FROM fn_my_permissions (NULL, 'SERVER') where permission_name='VIEW SERVER STATE'";

        public MsSqlQueryDataProvider(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Returns null on success. Otherwise it returns a message: either the missing permission
        /// or the text of any exception from opening or querying, including the DBServerException
        /// from GetConnection.
        /// </summary>
        public override string Test()
        {
            try
            {
                using (var conn = GetConnection())
                {
                    if (!ExecuteQuery(conn, QUERY_PERMISSIONS).Read())
                    {
                        return "The account has no 'VIEW SERVER STATE' permission";
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }

        protected override IDataProviderConnection GetConnection(string connectionString)
        {
            // The connection is returned unopened, and the base GetConnection opens it.
            return new MsSqlDataProviderConnection(new SqlConnection(connectionString));
        }

        protected override IDbCommand BuildQueryCommand(string query, IDbConnection conn)
        {
            return new SqlCommand(query, conn as SqlConnection);
        }

        protected override IDbCommand BuildStoredProcedureCommand(string storedProcedureName, IDbConnection conn)
        {
            return new SqlCommand(storedProcedureName, conn as SqlConnection) { CommandType = CommandType.StoredProcedure };
        }

        protected override bool IsStoredProcedureNotFoundException(Exception ex)
        {
            var sqlException = ex as SqlException;
            return sqlException != null && sqlException.Number == 2812; // Could not find stored procedure
        }
    }
}
