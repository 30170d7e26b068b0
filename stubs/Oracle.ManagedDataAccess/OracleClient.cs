// Stand-in for Oracle.ManagedDataAccess.Client (not served for net48): the members the monitoring
// query providers call. The connection string builder works; no Oracle server can be had here, so
// opening a connection fails as it does when the server cannot be reached.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OracleConnectionStringBuilder()
        {
        }

        public OracleConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get => Get("Data Source");
            set => this["Data Source"] = value;
        }

        public string UserID
        {
            get => Get("User Id");
            set => this["User Id"] = value;
        }

        public string Password
        {
            get => Get("Password");
            set => this["Password"] = value;
        }

        private string Get(string key)
        {
            object value;
            return TryGetValue(key, out value) ? value as string ?? string.Empty : string.Empty;
        }
    }

    public sealed class OracleException : DbException
    {
        public OracleException(int number, string message) : base(message)
        {
            Number = number;
        }

        public int Number { get; }
    }

    public sealed class OracleConnection : DbConnection
    {
        private ConnectionState _state = ConnectionState.Closed;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string Database => new OracleConnectionStringBuilder(ConnectionString).DataSource;

        public override string DataSource => new OracleConnectionStringBuilder(ConnectionString).DataSource;

        public override string ServerVersion => string.Empty;

        public override ConnectionState State => _state;

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        public override void Close() => _state = ConnectionState.Closed;

        // ORA-12541: TNS:no listener, what a client gets where no Oracle server listens.
        public override void Open() => throw new OracleException(12541, "ORA-12541: TNS:no listener (" + DataSource + ")");

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new InvalidOperationException("The connection is not open.");

        protected override DbCommand CreateDbCommand() => new OracleCommand(null, this);
    }

    public sealed class OracleCommand : DbCommand
    {
        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            DbConnection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get; set; }

        protected override DbParameterCollection DbParameterCollection { get; } = new System.Data.SqlClient.SqlCommand().Parameters;

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override int ExecuteNonQuery() => throw NotOpen();

        public override object ExecuteScalar() => throw NotOpen();

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new System.Data.SqlClient.SqlParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw NotOpen();

        private Exception NotOpen() => new InvalidOperationException("The connection is not open.");
    }
}
