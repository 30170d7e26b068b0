/*
 * Wraps a single connection string behind one set of properties for server, database,
 * authentication, user name, password and the remaining options, with the database engine chosen
 * by number. Engine 1 gives an MS SQL implementation built on SqlConnectionStringBuilder, engine 2
 * an Oracle implementation built on the managed OracleConnectionStringBuilder, and any other
 * number throws ArgumentException in all three Build overloads. The MS SQL properties read and
 * write their builder directly. The Oracle implementation also keeps a nested parser that splits
 * the DESCRIPTION-style data source into host, port and service, and rebuilds the builder's data
 * source whenever one of those parts changes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
#region Connection String Factory

    public class ConnectionStringFactory
    {
        /// <summary>
        /// Shared by the default branch of all three Build overloads, so every unknown engine
        /// number fails with the same text and names dbEngineID as the parameter.
        /// </summary>
        private const string ERR_UNKNOWN_ENGINE = "Only database engines defined in the DatabaseEngines table can be used.";

        /// <summary>
        /// Returns an empty connection string to be filled through its properties; 1 and 2 are the
        /// same numbers as QueryDataProviderFactory.DatabaseEngine.MS and Oracle.
        /// </summary>
        public static IConnectionString Build(int dbEngineID)
        {
            switch (dbEngineID)
            {
                case 1:
                    return new MsSqlConnectionString();
                case 2:
                    return new OracleConnectionString();
                default:
                    throw new ArgumentException(ERR_UNKNOWN_ENGINE, "dbEngineID");
            }
        }

        /// <summary>
        /// Hands the text to the engine's builder, so a string the builder cannot parse makes its
        /// constructor throw.
        /// </summary>
        public static IConnectionString Build(int dbEngineID, string connectionString)
        {
            switch (dbEngineID)
            {
                case 1:
                    return new MsSqlConnectionString(connectionString);
                case 2:
                    return new OracleConnectionString(connectionString);
                default:
                    throw new ArgumentException(ERR_UNKNOWN_ENGINE, "dbEngineID");
            }
        }

        /// <summary>
        /// Builds from separate parts; 'other' supplies the starting options and each non-empty
        /// part is applied on top. The Oracle branch takes no authentication argument because that
        /// implementation always reports SQL.
        /// </summary>
        public static IConnectionString Build(int dbEngineID, string server, string database, string authentication, string username, string password, string other)
        {
            switch (dbEngineID)
            {
                case 1:
                    return new MsSqlConnectionString(server, database, authentication, username, password, other);
                case 2:
                    return new OracleConnectionString(server, database, username, password, other);
                default:
                    throw new ArgumentException(ERR_UNKNOWN_ENGINE, "dbEngineID");
            }
        }
    }

#endregion

#region MS SQL ConnectionString

    /// <summary>
    /// Every property maps onto _csb, and the Other property covers whatever keys the named
    /// properties do not own.
    /// </summary>
    class MsSqlConnectionString : IConnectionString
    {
        /// <summary>
        /// The only two values the Authentication setter accepts and the only non-empty values its
        /// getter returns.
        /// </summary>
        private const string AUTH_SPECIFIED = "SQL";
        private const string AUTH_PASSTHROUGH = "Windows";
        private SqlConnectionStringBuilder _csb;

        internal MsSqlConnectionString()
        {
            _csb = new SqlConnectionStringBuilder();
        }
        internal MsSqlConnectionString(string connectionString)
        {
            _csb = new SqlConnectionStringBuilder(connectionString);
        }

        /// <summary>
        /// Starts from 'other' and then overwrites it with each non-empty part, so a part given
        /// here wins over the same key in 'other'. Authentication must be set before the
        /// credentials because the Username setter ignores its value unless the mode already reads
        /// as SQL. Under Windows mode, or with an empty authentication, neither user name nor
        /// password is applied.
        /// </summary>
        internal MsSqlConnectionString(String server, String database, String authentication, String username, String password, String other)
        {
            _csb = new SqlConnectionStringBuilder(other);
            if (!String.IsNullOrEmpty(server))
            { this.Server = server; }
            if (!String.IsNullOrEmpty(database))
            { this.Database = database; }
            if (!String.IsNullOrEmpty(authentication))
            {
                this.Authentication = authentication;
                if (this.Authentication == AUTH_SPECIFIED)
                {
                    if (!String.IsNullOrEmpty(username))
                    { this.Username = username; }
                    if (!String.IsNullOrEmpty(password))
                    { this.Password = password; }
                }
            }
        }

        public string ConnectionString
        {
            get
            {
                return _csb.ConnectionString;
            }
            set
            {
                _csb.ConnectionString = value;
            }
        }

        public String Server
        {
            get
            {
                return _csb.DataSource;
            }
            set
            {
                _csb.DataSource = value;
            }
        }

        public String Database
        {
            get
            {
                return _csb.InitialCatalog;
            }
            set
            {
                _csb.InitialCatalog = value;
            }
        }

        public String Authentication
        {
            get
            {
                // PersistSecurityInfo acts as the marker for SQL authentication and is tested
                // first, so a string with both flags true reads as SQL. A string with neither flag
                // set reads as an empty string.
                if (_csb.PersistSecurityInfo)
                { return AUTH_SPECIFIED; }
                else if (_csb.IntegratedSecurity)
                { return AUTH_PASSTHROUGH; }
                else
                { return ""; }
            }
            set
            {
                // Each mode sets its own flag and removes the other mode's key so that the getter
                // sees a single mode. Any other value, including an empty string, throws.
                switch (value)
                {
                    case AUTH_SPECIFIED:
                        _csb.PersistSecurityInfo = true;
                        _csb.Remove("Integrated Security");
                        break;
                    case AUTH_PASSTHROUGH:
                        _csb.IntegratedSecurity = true;
                        _csb.Remove("Persist Security Info");
                        break;
                    default:
                        throw new ArgumentException("Only SQL and Windows authentication can be used.", "value");
                }
            }
        }

        public String Username
        {
            get
            {
                // Outside SQL mode the getter returns "" and the setter does nothing, so
                // Authentication has to be "SQL" before a user name can be stored.
                if (this.Authentication == AUTH_SPECIFIED)
                {
                    return _csb.UserID;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (this.Authentication == AUTH_SPECIFIED)
                {
                    _csb.UserID = value;
                }
            }
        }

        /// <summary>
        /// Unlike Username, the password is read and written whatever the authentication mode.
        /// </summary>
        public String Password
        {
            get
            {
                return _csb.Password;
            }
            set
            {
                _csb.Password = value;
            }
        }

        public String Other
        {
            get
            {
                // Works on a copy so the stored string is untouched, and strips the six keys owned
                // by the other properties. For example, "Data Source=h;Initial
                // Catalog=d;Integrated Security=True;Connect Timeout=30" keeps only the timeout
                // option.
                SqlConnectionStringBuilder temp = new SqlConnectionStringBuilder(this.ConnectionString);
                temp.Remove("Data Source");
                temp.Remove("Initial Catalog");
                temp.Remove("Integrated Security");
                temp.Remove("Persist Security Info");
                temp.Remove("User ID");
                temp.Remove("Password");
                return temp.ConnectionString;
            }
            set
            {
                // Rebuilds through the part constructor, so the new options become the base and
                // the current server, database and mode are written over them. Credentials carry
                // over only when the mode reads as SQL, following the constructor's rules.
                _csb = new MsSqlConnectionString(this.Server, this.Database, this.Authentication, this.Username, this.Password, value)._csb;
            }
        }
    }

#endregion

#region Oracle ConnectionString

    /// <summary>
    /// The data source exists twice: as text in _csb and as host, port and service parts in _dsb.
    /// The ConnectionString, Server and Database setters keep the two in step.
    /// </summary>
    class OracleConnectionString : IConnectionString
    {
        private Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder _csb;
        /// <summary>
        /// Parsed view of _csb.DataSource; Server and Database read from it rather than from the
        /// builder.
        /// </summary>
        private OracleDataSourceBuilder _dsb;

        internal OracleConnectionString()
        {
            _csb = new Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder();
            _dsb = new OracleDataSourceBuilder();
        }
        internal OracleConnectionString(string connectionString)
        {
            _csb = new Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder(connectionString);
            // If the data source is not in the DESCRIPTION form the parser accepts, the parts stay
            // null and Server and Database read back empty.
            _dsb = new OracleDataSourceBuilder(_csb.DataSource);
        }

        internal OracleConnectionString(String server, String database, String username, String password, String other)
        {
            _csb = new Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder(other);
            // _dsb starts empty rather than parsed from 'other'. If only server or only database
            // is given, any data source in 'other' is replaced by one that holds just that part.
            _dsb = new OracleDataSourceBuilder();
            if (!String.IsNullOrEmpty(server))
            { this.Server = server; }
            if (!String.IsNullOrEmpty(database))
            { this.Database = database; }
            if (!String.IsNullOrEmpty(username))
            { this.Username = username; }
            if (!String.IsNullOrEmpty(password))
            { this.Password = password; }
        }

        public string ConnectionString
        {
            get
            {
                return _csb.ConnectionString;
            }
            set
            {
                _csb.ConnectionString = value;
                // Reparses the new data source so Server and Database reflect the replaced string.
                _dsb = new OracleDataSourceBuilder(_csb.DataSource);
            }
        }

        public String Server
        {
            get
            {
                string server = _dsb.Host;
                // Hides the default port. For example, host db1 with port 1522 reads "db1:1522",
                // while port 1521 or no port reads "db1".
                if (!string.IsNullOrEmpty(_dsb.Port) && _dsb.Port != OracleDataSourceBuilder.DefaultPort)
                {
                    return server + ":" + _dsb.Port;
                }
                return server;
            }
            set
            {
                // For example, "db1:1522" sets host db1 and port 1522. A value without a colon
                // clears the port, and the built descriptor then falls back to 1521.
                if (value.Contains(":"))
                {
                    string[] server = value.Split(':');
                    _dsb.Host = server[0];
                    _dsb.Port = server[1];
                }
                else
                {
                    _dsb.Host = value;
                    _dsb.Port = null;
                }
                // Writes the rebuilt descriptor back so the builder's text matches the parts.
                _csb.DataSource = _dsb.DataSource;
            }
        }

        public String Database
        {
            get
            {
                return _dsb.Service_ID;
            }
            set
            {
                // The database is the service name inside CONNECT_DATA, and changing it rebuilds
                // the whole descriptor.
                _dsb.Service_ID = value;
                _csb.DataSource = _dsb.DataSource;
            }
        }

        public String Authentication
        {
            get
            {
                return "SQL";
            }
            set
            {
                // The only authentication type supported is SQL
            }
        }

        public String Username
        {
            get
            {
                return _csb.UserID;
            }
            set
            {
                _csb.UserID = value;
            }
        }

        public String Password
        {
            get
            {
                return _csb.Password;
            }
            set
            {
                _csb.Password = value;
            }
        }

        public String Other
        {
            get
            {
                // Only three keys are removed because this implementation stores no authentication
                // key; host, port and service all live inside DATA SOURCE.
                System.Data.Common.DbConnectionStringBuilder temp = new Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder(this.ConnectionString);
                temp.Remove("DATA SOURCE");
                temp.Remove("USER ID");
                temp.Remove("PASSWORD");
                return temp.ConnectionString;
            }
            set
            {
                // Replaces only the builder. _dsb stays valid because the new builder's data
                // source is built from the same server and database values.
                _csb = new OracleConnectionString(this.Server, this.Database, this.Username, this.Password, value)._csb;
            }
        }

        /// <summary>
        /// Converts between separate host, port and service values and a single DESCRIPTION
        /// descriptor string.
        /// </summary>
        private class OracleDataSourceBuilder
        {
            public OracleDataSourceBuilder() { }
            public OracleDataSourceBuilder(string dataSource)
            {
                this.DataSource = dataSource;
            }
            public OracleDataSourceBuilder(string host, string port, string service_ID)
            {
                this.Host = host;
                this.Port = port;
                this.Service_ID = service_ID;
            }
            /// <summary>
            /// Compared against by the outer Server getter; the DataSource getter writes the same
            /// number literally when the port is empty.
            /// </summary>
            public const string DefaultPort = "1521";
            public string Host { get; set; }
            public string Port { get; set; }
            public string Service_ID { get; set; }
            public string DataSource
            {
                get
                {
                    // For example, host db1, no port and service ORCL give
                    // "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=db1)(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=ORCL)))".
                    // The ADDRESS part is left out when host and port are both empty, and all
                    // three empty gives "".
                    if (!string.IsNullOrEmpty(this.Host) || !string.IsNullOrEmpty(this.Port) || !string.IsNullOrEmpty(this.Service_ID))
                    {
                        string dataSource = "(DESCRIPTION=";
                        if (!string.IsNullOrEmpty(this.Host) || !string.IsNullOrEmpty(this.Port))
                        {
                            dataSource += "(ADDRESS=(PROTOCOL=TCP)";
                            if (!string.IsNullOrEmpty(this.Host))
                            {
                                dataSource += "(HOST=" + this.Host + ")";
                            }
                            if (!string.IsNullOrEmpty(this.Port))
                            {
                                dataSource += "(PORT=" + this.Port + ")";
                            }
                            else
                            {
                                dataSource += "(PORT=1521)";
                            }
                            dataSource += ")";
                        }
                        if (!string.IsNullOrEmpty(this.Service_ID))
                        {
                            dataSource += "(CONNECT_DATA=(SERVICE_NAME=" + this.Service_ID + "))";
                        }
                        dataSource += ")";
                        return dataSource;
                    }
                    else
                    {
                        return "";
                    }
                }
                set
                {
                    // Accepts only the exact shape the getter writes, ignoring letter case. Group
                    // 3 holds the host, group 5 the port and group 7 the service; an absent
                    // optional part reads as an empty string. Text in any other form, such as one
                    // with whitespace or extra elements, leaves all three properties as they were.
                    System.Text.RegularExpressions.Match M = System.Text.RegularExpressions.Regex.Match(value, @"^\(DESCRIPTION\=(\(ADDRESS\=\(PROTOCOL=TCP\)(\(HOST\=([^\)]+)\))?(\(PORT\=([^\)]+)\))?\))?(\(CONNECT_DATA\=\(SERVICE_NAME\=([^\)]+)\)\))?\)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (M.Success)
                    {
                        this.Host = M.Groups[3].Value;
                        this.Port = M.Groups[5].Value;
                        this.Service_ID = M.Groups[7].Value;
                    }
                }
            }
        }
    }

#endregion

}
