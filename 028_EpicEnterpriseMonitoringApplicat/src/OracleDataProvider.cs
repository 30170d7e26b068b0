/*
 * Oracle provider for GenericDbDataProvider, built on the managed OracleConnection and
 * OracleCommand.
 */
using System;
using System.Data;
using Oracle.ManagedDataAccess.Client;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    class OracleDataProvider : GenericDbDataProvider
    {
        /// <summary>
        /// Error numbers that IsStoredProcedureNotFoundException maps to a missing procedure, which
        /// lets the base class fall back to the query.
        /// </summary>
        private enum OracleErrorCode
        {
            Invalid = 6550
        }

        public OracleDataProvider(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Only checks that a connection opens and closes, with no permission query unlike the MS
        /// SQL provider. Returns null on success or the exception message on failure.
        /// </summary>
        public override string Test()
        {
            try
            {
                using (var conn = GetConnection()) { }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }

        protected override IDataProviderConnection GetConnection(string connectionString)
        {
            // Returned unopened; the base GetConnection opens it.
            return new OracleDataProviderConnection(new OracleConnection(connectionString));
        }

        protected override IDbCommand BuildStoredProcedureCommand(string storedProcedureName, IDbConnection conn)
        {
            return new OracleCommand(storedProcedureName, conn as OracleConnection) { CommandType = CommandType.StoredProcedure };
        }

        protected override IDbCommand BuildQueryCommand(string query, IDbConnection conn)
        {
            return new OracleCommand(query, conn as OracleConnection);
        }

        protected override bool IsStoredProcedureNotFoundException(Exception ex)
        {
            var oException = ex as OracleException;
            return oException != null && oException.Number == (int)OracleErrorCode.Invalid; // Could not find stored procedure
        }
    }
}
