/*
 * Wraps a SqlConnection and derives a host name and an instance name from its data source and
 * database.
 */
using System.Data;
using System.Data.SqlClient;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    class MsSqlDataProviderConnection : IDataProviderConnection
    {
        private SqlConnection _connection;
        public MsSqlDataProviderConnection(SqlConnection connection)
        {
            this._connection = connection;
        }
        public IDbConnection Connection { get { return this._connection; } }
        public string Hostname { get { return this._connection.DataSource; } }
        public string DatabaseName { get { return this._connection.Database; } }
        /// <summary>
        /// For example, data source db01\INST1 with database Sales gives host DB01 and instance
        /// INST1-Sales. Without a backslash, the instance is just the database name.
        /// </summary>
        public string ResourceHost { get { return this.Hostname.Split('\\')[0].ToUpper(); } }
        public string ResourceInstance
        {
            get
            {
                string[] parts = this.Hostname.Split('\\');
                if (parts.Length == 2) return parts[1] + "-" + DatabaseName;
                else return DatabaseName;
            }
        }
        public void Dispose()
        {
            this._connection.Dispose();
        }
    }
}
