using System;
using System.Net;
using System.Net.Sockets;
using Npgsql;

namespace Proofs.Tests.EnterpriseMonitoring
{
    /// <summary>
    /// The monitoring database of the tests: the PostgreSQL server .ci/run starts on 127.0.0.1,
    /// named by SYSTEMPULSE_DB (set here to the .ci/run role and database where it is unset).
    /// </summary>
    internal static class MonitoringDatabase
    {
        // A log type and attribute the schema ships (the processor counter of 066's collector).
        public const string LogTypeName = "Processor";
        public const int LoadAttrID = 60800;

        public static void Prepare()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SYSTEMPULSE_DB")))
                Environment.SetEnvironmentVariable("SYSTEMPULSE_DB", "Host=127.0.0.1;Port=5432;Username=systempulse;Password=systempulse;Database=systempulse");
            Epic.EnterpriseMonitoring.DataAccessLayer.DataAccessBase.Ping();
        }

        public static object Scalar(string sql, params object[] parameters)
        {
            using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("SYSTEMPULSE_DB") + ";Enlist=false"))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                return command.ExecuteScalar();
            }
        }

        public static void Execute(string sql, params object[] parameters) => Scalar(sql, parameters);

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
