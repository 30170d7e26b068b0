using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{  
  /// <summary>
  /// The connection string can be set whole or assembled from Server, Database, the credential
  /// members and Other, with Other appended last. Username and Password are held as plain text, so
  /// instances carry credentials wherever they are passed or stored.
  /// </summary>
  public interface IConnectionString
  {
    /// <summary>
    /// The full connection string. 
    /// </summary>
    string ConnectionString { get; set; }

    /// <summary>
    /// The server that the service should connect to for connecting to monitored resources.
    /// We store this server name so that the connection string could be built in parts
    /// or built as a whole.
    /// </summary>
    string Server { get; set; }

    /// <summary>
    /// The database in the server that the connection string is for.
    /// </summary>
    string Database { get; set; }

    /// <summary>
    /// One of three values NA, Database or Windows.
    ///   Server - "Integrated Security=SSPI;" will be used in the connection string.
    ///   Database - "User ID=UserName;Password=PlainTextPassword" will be used in the connection string.
    ///   Windows - "User ID=Domain/UserName;Password=PlainTextPassword" will be used in the connection string.
    /// </summary>
    string Authentication { get; set; }

    /// <summary>
    /// The username for the Database or Windows Authentication modes in PLAIN text format.
    /// </summary>
    string Username { get; set; }

    /// <summary>
    /// The plain text password for the Database or Windows Authentication modes.
    /// </summary>
    string Password { get; set; }

    /// <summary>
    /// Other complete items to put into the connection string, appended to the
    /// end after the Server/Database/User/Password items have been put in.
    /// </summary>
    string Other { get; set; }
  }

  /// <summary>
  /// An open connection to a data provider together with the
  /// host and database information it was made for.
  /// </summary>
  public interface IDataProviderConnection : IDisposable
  {
    /// <summary>
    /// The underlying database connection.
    /// </summary>
    IDbConnection Connection { get; }

    /// <summary>
    /// The host name that the connection talks to.
    /// </summary>
    string Hostname { get; }

    /// <summary>
    /// The name of the database the connection is for.
    /// </summary>
    string DatabaseName { get; }

    /// <summary>
    /// The host of the monitored resource.
    /// </summary>
    string ResourceHost { get; }

    /// <summary>
    /// The instance of the monitored resource.
    /// </summary>
    string ResourceInstance { get; }
  }

  /// <summary>
  /// Exposes the abstract connections interface that will
  /// provide a result from a store procedure call or execute
  /// query.
  /// </summary>
  public interface IQueryDataProvider
  {
    /// <summary>
    /// Gets a connection object to use with the ExecuteStoredProcedureWithFallbackQuery
    /// function.
    /// </summary>
    IDataProviderConnection GetConnection();

    /// <summary>
    /// Gets the hostname that we are talking to so that log file
    /// entries and control messages can use that information.
    /// </summary>
    void GetHostAndInstance(out string hostname, out string instance);

    /// <summary>
    /// Executes a single store procedure and if it fails it can
    /// fallback to a query and see if that will work as well.  The
    /// caller will do whatever business operations are needed
    /// to get the results.  In the case of the procedure BE_LogData, the
    /// function BEError() is in place to convert errors to
    /// output parameters to be checked.
    /// 
    /// Notes:
    ///   Users of the IQueryDataProvider interface must
    ///   call dispose on this returned data reader so that
    ///   the connection can be closed and the resources
    ///   are cleanly released.
    /// </summary>
    IDataReader ExecuteStoredProcedureWithFallbackQuery(IDataProviderConnection conn,
      string storedProcedure,
      string query,
      int timeoutInSeconds);
    /// <summary>
    /// Gets the current test results.  Returns null if a database
    /// connection was not possible.
    /// </summary>
    string Test();
  }

  /// <summary>
  /// Supplies the monitored SQL Server resources. Whether a host is disabled is checked by host
  /// name through IsMonitoringDisabled, separately from the resource list that GetResources
  /// returns.
  /// </summary>
  internal interface IResourceDataProvider
  {
    /// <summary>
    /// Get the host name and instance settings for all SQL Server rule plugins (that have not been disabled).
    /// </summary>
    ResourceDS.ResourceDataTable GetResources();

    /// <summary>
    /// Determines if hostName is disabled for monitoring.
    /// </summary>
    /// <param name="hostName">A server name to check.</param>
    /// <returns>A boolean indicating disabled status.</returns>
    bool IsMonitoringDisabled(string hostName);
  }

  /// <summary>
  /// A check run through a data provider. IsCheckSupported is asked first, and its answer decides
  /// whether a read/write or read-only provider is used before DoCheck runs.
  /// </summary>
  public interface IRemoteCheck
  {
    /// <summary>
    /// Determines if the provider is running on
    /// a supporting architecture for the check.
    /// The service looks at the usage for the
    /// checks to determine whether it should
    /// try to use a read/write provider or a
    /// read-only provider.
    /// </summary>
    bool IsCheckSupported();
    
    /// <summary>
    /// Performs the check processing.
    /// </summary>
    ResultFromCheck DoCheck(CheckCaller callerRef);
  }
}
