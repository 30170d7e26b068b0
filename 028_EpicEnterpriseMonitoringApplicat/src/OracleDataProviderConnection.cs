/*
 * Wraps an OracleConnection and derives host and database names by reparsing its connection string
 * with OracleConnectionString each time a property is read.
 */
using System.Data;
using Oracle.ManagedDataAccess.Client;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    class OracleDataProviderConnection : IDataProviderConnection
    {
        private OracleConnection _connection;
        private OracleConnectionString ConnectionString
        {
            get
            {
                return new OracleConnectionString(_connection.ConnectionString);
            }
        }
        public OracleDataProviderConnection(OracleConnection connection)
        {
            this._connection = connection;
        }
        public IDbConnection Connection { get { return this._connection; } }
        /// <summary>
        /// Server includes ":port" only for a non-default port, and this drops it. For example,
        /// "db1:1522" gives db1, and ResourceHost then gives DB1.
        /// </summary>
        public string Hostname { get { return this.ConnectionString.Server.Split(':')[0]; } }
        public string DatabaseName { get { return this.ConnectionString.Database; } }
        public string ResourceHost { get { return this.Hostname.ToUpper(); } }
        /// <summary>
        /// The instance is the service name from the descriptor's CONNECT_DATA.
        /// </summary>
        public string ResourceInstance { get { return this.DatabaseName; } }
        public void Dispose()
        {
            this._connection.Dispose();
        }
    }
}
