using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Npgsql;

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>
    /// The base of the data access classes: the monitoring database (PostgreSQL, through Npgsql),
    /// its schema (Schema.sql, created on first use), an optional transaction per instance, and
    /// helpers that run parameterised SQL and fill typed tables.
    /// The connection string comes from the environment variable SYSTEMPULSE_DB, else from the
    /// connection string "SystemPulse" of the application's configuration.
    /// </summary>
    public abstract class DataAccessBase : IDisposable
    {
        public const string ConnectionStringVariable = "SYSTEMPULSE_DB";

        public const string ConnectionStringName = "SystemPulse";

        /// <summary>The fewest contexts an entry needs to be filed as one table of values.</summary>
        public const int TableInsertContextMin = 100;

        private static readonly object SchemaLock = new object();
        private static string _schemaCreatedFor;

        private NpgsqlConnection _transactionConnection;
        private NpgsqlTransaction _transaction;

        public static string ConnectionString
        {
            get
            {
                var value = Environment.GetEnvironmentVariable(ConnectionStringVariable);
                if (string.IsNullOrEmpty(value))
                {
                    value = ConfigurationManager.ConnectionStrings[ConnectionStringName]?.ConnectionString;
                }
                if (string.IsNullOrEmpty(value))
                {
                    throw new DBConnectionException($"No monitoring database is set: set {ConnectionStringVariable} or the connection string '{ConnectionStringName}'.");
                }
                return value;
            }
        }

        public static string DatabaseName => new NpgsqlConnectionStringBuilder(ConnectionString).Database;

        public static bool Ping()
        {
            try
            {
                using (var connection = OpenConnection())
                using (var command = new NpgsqlCommand("SELECT 1", connection))
                {
                    return Convert.ToInt32(command.ExecuteScalar()) == 1;
                }
            }
            catch
            {
                return false;
            }
        }

        internal static NpgsqlConnection OpenConnection()
        {
            // The data access classes keep their own transactions, so connections never join an ambient one.
            var connectionString = new NpgsqlConnectionStringBuilder(ConnectionString) { Enlist = false }.ConnectionString;
            var connection = new NpgsqlConnection(connectionString);
            try
            {
                connection.Open();
            }
            catch (Exception ex) when (ex is NpgsqlException || ex is System.Net.Sockets.SocketException || ex is IOException)
            {
                connection.Dispose();
                throw new DBConnectionException("Cannot connect to the monitoring database.", ex);
            }
            EnsureSchema(connection, connectionString);
            return connection;
        }

        private static void EnsureSchema(NpgsqlConnection connection, string connectionString)
        {
            lock (SchemaLock)
            {
                if (_schemaCreatedFor == connectionString)
                {
                    return;
                }
                string schema;
                using (var stream = typeof(DataAccessBase).Assembly.GetManifestResourceStream("Epic.EnterpriseMonitoring.DataAccessLayer.Schema.sql"))
                using (var reader = new StreamReader(stream))
                {
                    schema = reader.ReadToEnd();
                }
                using (var command = new NpgsqlCommand(schema, connection))
                {
                    command.ExecuteNonQuery();
                }
                _schemaCreatedFor = connectionString;
            }
        }

        protected void BeginTransaction(IsolationLevel isolationLevel)
        {
            _transactionConnection = OpenConnection();
            _transaction = _transactionConnection.BeginTransaction(isolationLevel);
        }

        public void CommitTransaction()
        {
            if (_transaction != null)
            {
                _transaction.Commit();
                EndTransaction();
            }
        }

        public void RollbackTransaction()
        {
            if (_transaction != null)
            {
                _transaction.Rollback();
                EndTransaction();
            }
        }

        private void EndTransaction()
        {
            _transaction.Dispose();
            _transaction = null;
            _transactionConnection.Dispose();
            _transactionConnection = null;
        }

        /// <summary>Ends an open transaction without committing it.</summary>
        public void Dispose()
        {
            RollbackTransaction();
        }

        /// <summary>Runs the command on this instance's transaction, else on a connection of its own.</summary>
        private T Run<T>(string sql, object[] parameters, int? commandTimeout, Func<NpgsqlCommand, T> action)
        {
            NpgsqlConnection connection = _transactionConnection ?? OpenConnection();
            try
            {
                using (var command = new NpgsqlCommand(sql, connection, _transaction))
                {
                    if (commandTimeout.HasValue)
                    {
                        command.CommandTimeout = commandTimeout.Value;
                    }
                    for (int i = 0; i + 1 < parameters.Length; i += 2)
                    {
                        command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                    }
                    try
                    {
                        return action(command);
                    }
                    catch (NpgsqlException ex) when (ex.InnerException is TimeoutException)
                    {
                        throw new SqlTimeoutException("A command on the monitoring database timed out.", ex);
                    }
                }
            }
            finally
            {
                if (_transactionConnection == null)
                {
                    connection.Dispose();
                }
            }
        }

        /// <summary>The number the last change to the named set (LogTypes, AlertDefinitions) stamped, or null before any.</summary>
        protected object SetVersion(string name)
        {
            return Scalar("SELECT version FROM setversions WHERE name = @name", "@name", name);
        }

        /// <summary>Parameters are given as name, value pairs: ("@id", 5, "@name", "x").</summary>
        protected int Execute(string sql, params object[] parameters)
        {
            return Run(sql, parameters, null, c => c.ExecuteNonQuery());
        }

        protected object Scalar(string sql, params object[] parameters)
        {
            return Run(sql, parameters, null, c =>
            {
                var value = c.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }

        protected DataTable Query(string sql, params object[] parameters)
        {
            return Fill(new DataTable(), null, sql, parameters);
        }

        /// <summary>
        /// Fills the table from the query: each result column goes to the table column of the same
        /// name (case ignored); a plain table gets the result's columns.
        /// </summary>
        protected T Fill<T>(T table, string sql, params object[] parameters) where T : DataTable
        {
            return Fill(table, null, sql, parameters);
        }

        protected T Fill<T>(T table, int? commandTimeout, string sql, params object[] parameters) where T : DataTable
        {
            return Run(sql, parameters, commandTimeout, c =>
            {
                using (var reader = c.ExecuteReader())
                {
                    var targets = new DataColumn[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var name = reader.GetName(i);
                        targets[i] = table.Columns[name] ?? (table.GetType() == typeof(DataTable) ? table.Columns.Add(name, reader.GetFieldType(i)) : null);
                    }
                    table.BeginLoadData();
                    while (reader.Read())
                    {
                        var row = table.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (targets[i] != null)
                            {
                                var value = reader.GetValue(i);
                                row[targets[i]] = value == DBNull.Value || targets[i].DataType == value.GetType() ? value : Convert.ChangeType(value, targets[i].DataType);
                            }
                        }
                        table.Rows.Add(row);
                    }
                    table.EndLoadData();
                    table.AcceptChanges();
                }
                return table;
            });
        }

        /// <summary>
        /// Gives a new row the key the database assigned, and its child rows (through the data
        /// set's relations) the same value.
        /// </summary>
        protected static void SetKey(DataRow row, DataColumn key, object value)
        {
            var children = row.Table.ChildRelations.Cast<DataRelation>()
                .Where(r => r.ParentColumns.Length == 1 && r.ParentColumns[0] == key)
                .Select(r => new { Column = r.ChildColumns[0], Rows = row.GetChildRows(r) }).ToList();
            key.ReadOnly = false;
            row[key] = Convert.ChangeType(value, key.DataType);
            foreach (var child in children)
            {
                foreach (var childRow in child.Rows)
                {
                    childRow[child.Column] = row[key];
                }
            }
        }

        /// <summary>A value of a nullable typed column, or null.</summary>
        protected static object ValueOrNull(DataRow row, DataColumn column)
        {
            return row.IsNull(column) ? null : row[column];
        }

        /// <summary>The row version kept as the 8 bytes the callers compare and hand back.</summary>
        protected static byte[] VersionBytes(object version)
        {
            if (version == null)
            {
                return null;
            }
            var bytes = BitConverter.GetBytes(Convert.ToInt64(version));
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        protected static long? VersionNumber(byte[] version)
        {
            if (version == null || version.Length != 8)
            {
                return null;
            }
            var bytes = (byte[])version.Clone();
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return BitConverter.ToInt64(bytes, 0);
        }
    }

    /// <summary>The monitoring database cannot be reached.</summary>
    [Serializable]
    public class DBConnectionException : ApplicationException
    {
        public DBConnectionException(string message) : base(message)
        {
        }

        public DBConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected DBConnectionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}

namespace Epic.EnterpriseMonitoring.DataAccessLayer
{
    /// <summary>A command on the monitoring database ran out of time.</summary>
    [Serializable]
    public class SqlTimeoutException : TimeoutException
    {
        public SqlTimeoutException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected SqlTimeoutException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
