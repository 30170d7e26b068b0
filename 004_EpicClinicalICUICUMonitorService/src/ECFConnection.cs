namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    using Epic.Clinical.ICU.ICUMonitor.Logging;
    using DorroRio.Communication;
    using DorroRio.Communication.Configuration;
    using DorroRio.EnvironmentVersionLookup;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;
    using System.Diagnostics;
    using HealthCheck = Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck;

    /// <summary>
    /// Provides methods for interacting with a an ECF connection.
    /// </summary>
    public class ECFConnection
    {
        /// <summary>
        /// Represents the maximum number of attempts to be taken to establish connection with specified environment.
        /// </summary>
        private const int MAXIMUM_ATTEMPTS_TO_ESTABLISH_CONNECTION = 5;

        /// <summary>
        /// Represents the maximum number of connection attempts after a connection failure during an RPC.
        /// </summary>
        private const int MAXIMUM_CONNECTION_ATTEMPTS = 2;

        /// <summary>
        /// Represents the time between connection attempts.
        /// </summary>
        private static TimeSpan TIME_BETWEEN_CONNECTION_ATTEMPTS = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// Cleared after an outage or a failed version check, which cuts later connection retries
        /// to the minimum count.
        /// </summary>
        public static bool TryToConnectToEnvironment { get; set; } = true;

        /// <summary>
        /// Represents the connection in use.
        /// </summary>
        private static Dictionary<string, Connection> _connections = new Dictionary<string, Connection>();

        /// <summary>
        /// Null until first set; TimeZone uses null to tell the first assignment from a real
        /// change.
        /// </summary>
        private static string _TimeZone;

        /// <summary>
        /// Represents the ReaderWriterLock being used for connections
        /// </summary>
        private static System.Threading.ReaderWriterLock _ConnectionLock = new System.Threading.ReaderWriterLock();

        public static Action<string[], int[]> GlobalErrorCodeHandling { get; set; }

        /// <summary>
        /// When false, every caller shares the single "BackgroundConnection" entry regardless of
        /// screen identifier.
        /// </summary>
        public static bool AllowMultipleConnections = false;

        /// <summary>
        /// Represents the locking mechanism of connection unavailable event.
        /// </summary>
        private static object _ConnectionUnavailableEventLock = new object();

        /// <summary>
        /// Represents the _environmentNotResponsive flag.
        /// </summary>
        private static bool _environmentNotResponsive = false;

        /// <summary>
        /// Represents if environment failed to respond to connection requests.
        /// </summary>
        public static bool EnvironmentNotResponsive
        {
            get => _environmentNotResponsive; 
            set => _environmentNotResponsive = value; 
        }

        /// <summary>
        /// Represents the action used to determine what should be done based on the result of a client and server version check
        /// </summary>
        public static Func<ServiceLayer.ClientServerVersionCheckStatus, string, bool> StopExecutionBasedOnClientServerStatus { get; set; }

        /// <summary>
        /// The ECF environment to interact with. 
        /// </summary>
        public static string Environment { get; set; }

        /// <summary>
        /// The VM functional type to interact with if bypassing App connection
        /// </summary>
        public static string FunctionalType { get; set; }

        /// <summary>
        /// Gets or sets the time zone for all connections
        /// </summary>
        /// <remarks>
        /// When time zone is set, all current connections are released. A new connection will be created
        /// on the next request for a connection.
        /// </remarks>
        public static string TimeZone
        {
            get => _TimeZone;
            set
            {
                // Ignored during shutdown so closing does not end and restart the audit session or
                // rebuild connections.
                if (_TimeZone != value && !ServiceLayer.Instance.ApplicationClosing)
                {
                    bool auditTrailStarted = false;
                    // The audit session ends and restarts only on a real change, not on the first
                    // assignment; the restart runs after the new connections are cleared, so it
                    // opens with the new time zone.
                    if (_TimeZone != null)
                    {
                        // This is not the first time we are setting the TimeZone
                        // Stop logging the current session
                        AuditTrail.EndAuditSession();
                        auditTrailStarted = true;
                    }

                    // Set before the connections are dropped so the next GetConnection builds with
                    // the new zone.
                    _TimeZone = value;

                    // The writer lock keeps GetConnection and ExecuteBulkRPC from using a
                    // connection while it is being released.
                    _ConnectionLock.AcquireWriterLock(-1);
                    try
                    {
                        foreach (string key in _connections.Keys)
                        {
                            Connection connection = _connections[key];
                            if (connection != null)
                            {
                                connection.Release();
                            }
                        }

                        _connections.Clear();
                        // Cleared to match the emptied cache; GetConnection rebuilds the list as
                        // connections are created again.
                        ServiceLayer.Instance.ProcessIDs = string.Empty;
                    }
                    finally
                    {
                        _ConnectionLock.ReleaseWriterLock();
                    }

                    if (auditTrailStarted)
                    {
                        // Start logging the current session
                        AuditTrail.StartAuditSession();
                    }
                }
            }
        }

        /// <summary>
        /// Ensures successful intialization of an ECF connection. 
        /// </summary>
        private static HealthCheck.ValidationStatus InitializeInternal(string customAppConnectionLocation = "")
        {
            // Search order is custom location, then install location, then the application base
            // directory; the first that has the file wins.
            HealthCheck.ValidationStatus appConnectionFileCheckResult;
            try
            {
                // This value may be updated with a valid location        
                bool appConnectionFileFound = false;
                string appConnectionLocationToUse = string.Empty;
                bool appConnectionFromCustomLocation = false;

                // If there is a custom location, look there first
                if (!string.IsNullOrEmpty(customAppConnectionLocation))
                {
                    // If the custom location is a path with file, strip off the file
                    if (customAppConnectionLocation.Trim().EndsWith(".config"))
                    {
                        // Trims the file name off so only the folder is checked. LastIndexOf runs
                        // on the untrimmed string, so a path with trailing spaces is cut at its
                        // last backslash.
                        customAppConnectionLocation = customAppConnectionLocation.Trim().Substring(0, customAppConnectionLocation.LastIndexOf(@"\"));
                    }

                    // For security purposes, the location must be in a protected location, so check Program Files and Program Files (x86)
                    if (MonitorUtilities.IsLocationInSpecifiedDirectory(customAppConnectionLocation, System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles)) ||
                        MonitorUtilities.IsLocationInSpecifiedDirectory(customAppConnectionLocation, System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86)))
                    {
                        MessageLogging.Log("Searching for AppConnection.config in " + customAppConnectionLocation, TraceEventType.Information);
                        if (HasAppConnectionFile(customAppConnectionLocation))
                        {
                            appConnectionLocationToUse = customAppConnectionLocation;
                            appConnectionFileFound = true;
                        }
                    }
                    else
                    {
                        // If the specified location is not a protected location (Program Files), display warning and ignore custom location
                        appConnectionFromCustomLocation = true;
                        string message = "Ignoring provided custom location of \"" + customAppConnectionLocation + "\" for AppConnection.config because it is not a protected location (Program Files)";
                        MessageLogging.Log(message, TraceEventType.Warning);
                        HealthCheck.Utilities.Instance.AddDetailToModuleResult(HealthCheck.Modules.EpicWorkstation, message, HealthCheck.MessageType.Warning, HealthCheck.ErrorCode.EpicWorkstationCustomAppConnectionFileLocationInvalid);
                    }
                }

                if (!appConnectionFileFound)
                {
                    // Check the application install location, based on current version
                    var appLauncherLocation = GetAppLauncherLocation();
                    MessageLogging.Log("Searching for AppConnection.config in " + appLauncherLocation, TraceEventType.Information);
                    if (HasAppConnectionFile(appLauncherLocation))
                    {
                        appConnectionLocationToUse = appLauncherLocation;
                        appConnectionFileFound = true;
                    }
                }

                if (!appConnectionFileFound)
                {
                    // As a fallback, check in assembly working directory
                    MessageLogging.Log("Searching for AppConnection.config in " + AppDomain.CurrentDomain.BaseDirectory, TraceEventType.Information);
                    if (HasAppConnectionFile(AppDomain.CurrentDomain.BaseDirectory))
                    {
                        appConnectionLocationToUse = AppDomain.CurrentDomain.BaseDirectory;
                        appConnectionFileFound = true;
                    }
                }

                // If we found the file, load it
                if (appConnectionFileFound)
                {
                    if (appConnectionFromCustomLocation)
                    {
                        appConnectionFileCheckResult = HealthCheck.ValidationStatus.PartiallyValid;
                    }
                    else
                    {
                        appConnectionFileCheckResult = HealthCheck.ValidationStatus.Valid;
                    }

                    var message = "Found AppConnection.config in " + appConnectionLocationToUse;
                    MessageLogging.Log(message, TraceEventType.Verbose);
                    HealthCheck.Utilities.Instance.AddDetailToModuleResult(HealthCheck.Modules.EpicWorkstation, message, HealthCheck.MessageType.Information, HealthCheck.ErrorCode.None);
                    EnvironmentConfiguration.Load(Path.Combine(appConnectionLocationToUse, EPIC_MONITOR_APP_CONNECTION_FILE_NAME));
                }
                else
                {
                    appConnectionFileCheckResult = HealthCheck.ValidationStatus.Invalid;
                    var message = "Could not find AppConnection.config";
                    MessageLogging.Log(message, TraceEventType.Error);
                    HealthCheck.Utilities.Instance.AddDetailToModuleResult(HealthCheck.Modules.EpicWorkstation, message, HealthCheck.MessageType.Error, HealthCheck.ErrorCode.EpicWorkstationConnectionFileNotFound);
                }
            }
            catch (Exception e)
            {
                appConnectionFileCheckResult = HealthCheck.ValidationStatus.Invalid;
                var message = "Error finding or loading AppConnection.config file: " + e.Message;
                MessageLogging.Log(message, TraceEventType.Error);
                HealthCheck.Utilities.Instance.AddDetailToModuleResult(HealthCheck.Modules.EpicWorkstation, message, HealthCheck.MessageType.Error, HealthCheck.ErrorCode.EpicWorkstationConnectionFileLoadError);
            }
            return appConnectionFileCheckResult;
        }

        /// <summary>
        /// Special function that validates app connection checks for Health Check, but does not exit execution on failure.
        /// </summary>
        public static HealthCheck.ValidationStatus InitializeForHealthCheck(string customAppConnectionLocation = "")
        {
            // Runs the search every time, unlike Initialize, and returns the status so the caller
            // can report it.
            return InitializeInternal(customAppConnectionLocation);
        }

        /// <summary>
        /// Ensures successful intialization of an ECF connection and business logic for normal execution.
        /// </summary>
        private static bool _initialized = false;
        /// <summary>
        /// Runs at most once per process; later calls return right away even if the first search
        /// failed. The flag is not thread-synchronized.
        /// </summary>
        public static void Initialize(string customAppConnectionLocation = "")
        {
            // Only start healthcheck once per workstation execution
            if (_initialized)
            {
                return;
            }

            _initialized = true;

            InitializeInternal(customAppConnectionLocation);
        }

        /// <summary>
        /// Gets the location as specifed by the InstallLocationLookup.
        /// </summary>
        private static string GetAppLauncherLocation()
        {
            try
            {
                string rootInstallLocationFromRegistry = new InstallLocationLookup().GetInstallLocationForVersionlessFromRegistry();
                if (string.IsNullOrEmpty(rootInstallLocationFromRegistry))
                {
                    var message = "Unable to find location of Epic Monitor launcher, can't check there for AppConnection.config";
                    MessageLogging.Log(message, TraceEventType.Warning);
                    HealthCheck.Utilities.Instance.AddDetailToModuleResult(HealthCheck.Modules.EpicWorkstation, message, HealthCheck.MessageType.Warning, HealthCheck.ErrorCode.EpicWorkstationEnvironmentConnectionInfoNotFound);
                    // An empty path makes the next existence check fail, so the search falls
                    // through to the base directory.
                    return string.Empty;
                }
                return Path.Combine(rootInstallLocationFromRegistry, EPIC_MONITOR_PRODUCT_SUBDIRECTORY);
            }
            catch (Exception e)
            {
                var message = "Unable to find location of Epic Monitor launcher, can't check there for AppConnection.config: " + e.Message;
                MessageLogging.Log(message, TraceEventType.Warning);
                HealthCheck.Utilities.Instance.AddDetailToModuleResult(HealthCheck.Modules.EpicWorkstation, message, HealthCheck.MessageType.Warning, HealthCheck.ErrorCode.EpicWorkstationEnvironmentConnectionInfoNotFound);
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets whether or not the AppConnection file exists in the given directory
        /// </summary>
        /// <param name="directory">The directory in which to look for the AppConnection.config file</param>
        /// <returns>True if the file exists, false otherwise</returns>
        private static bool HasAppConnectionFile(string directory)
        {
            // Invalid paths make Path.Combine or File.Exists throw; those count as file not found.
            try
            {
                return File.Exists(Path.Combine(directory, EPIC_MONITOR_APP_CONNECTION_FILE_NAME));
            }
            catch (Exception e)
            {
                MessageLogging.Log("Exception checking for existence of AppConnection.config: " + e.Message, TraceEventType.Warning);
                return false;
            }
        }

        private const string EPIC_MONITOR_PRODUCT_SUBDIRECTORY = "Monitor";
        private const string EPIC_MONITOR_APP_CONNECTION_FILE_NAME = "AppConnection.config";

        /// <summary>
        /// Returns a connection to the server specified in the configuration file.
        /// </summary>
        public static Connection GetConnection(string screenIdentifier)
        {
            // Environment and FunctionalType are refreshed from ServiceLayer on every call; a
            // missing environment throws ServiceLayerException before the locks, so the catch-all
            // below does not apply.
            if (!string.IsNullOrEmpty(ServiceLayer.Instance.DefaultEnvironment))
            {
                Environment = ServiceLayer.Instance.DefaultEnvironment;
            }
            else
            {
                throw new ServiceLayerException(Properties.Resources.ServicesECFEnvParameter);
            }

            if (!string.IsNullOrEmpty(ServiceLayer.Instance.DefaultFunctionalType))
            {
                FunctionalType = ServiceLayer.Instance.DefaultFunctionalType;
            }
            else
            {
                FunctionalType = "Primary";
            }

            Connection connection = null;
            _ConnectionLock.AcquireReaderLock(-1);
            try
            {
                try
                {
                    ConnectionOptions options = new ConnectionOptions(Environment, CacheLicensingModel.Basic);
                    options.EnvironmentPauseStatusChangedEventHandler += EnvironmentPaused;
                    options.TimeZone = TimeZone;


                    //set the screen identifier to something generic if we are allowing multi-connections.
                    int result;
                    // Multiple connections are keyed only by numeric screen identifiers. Anything
                    // else, such as "" or "Main", shares "BackgroundConnection".
                    if (!AllowMultipleConnections)
                    {
                        screenIdentifier = "BackgroundConnection";
                    }
                    else if (string.IsNullOrEmpty(screenIdentifier) || !int.TryParse(screenIdentifier, out result))
                    {
                        screenIdentifier = "BackgroundConnection";
                    }


                    if (_connections.ContainsKey(screenIdentifier))
                    {
                        connection = _connections[screenIdentifier];
                        // A cached connection in ConnectionError state is treated as absent, so a
                        // new one is made under the writer lock.
                        if (connection.State == ConnectionState.Broken)
                        {
                            connection = null;
                        }
                    }

                    if (connection == null)
                    {
                        // Upgrading can briefly release the lock, so another thread may add or
                        // replace the entry; the lookup below is repeated for that reason.
                        System.Threading.LockCookie writerCookie = _ConnectionLock.UpgradeToWriterLock(-1);
                        try
                        {
                            if (_connections.ContainsKey(screenIdentifier))
                            {
                                connection = _connections[screenIdentifier];
                                if (connection.State == ConnectionState.Broken)
                                {
                                    connection = null;
                                    _connections.Remove(screenIdentifier);
                                }
                            }
                            if (connection == null)
                            {
                                Connection newConnection = null;
                                // Up to 5 tries 500 ms apart, about 2 s of sleep, while
                                // TryToConnectToEnvironment is true; otherwise one try with no
                                // sleep after it.
                                for (int i = 0; newConnection == null && i < NumberOfConnectionAttempts(MAXIMUM_ATTEMPTS_TO_ESTABLISH_CONNECTION, 1); i++)
                                {
                                    try
                                    {
                                        newConnection = Connection.Create(options);
                                    }
                                    catch (EcfConnectionException ec)
                                    {
                                        newConnection = null;
                                        MessageLogging.Log("ECFConnection: Connection (" + screenIdentifier + ") could not be created, retrying: " + ec?.Message, ec.StackTrace, TraceEventType.Error);
                                    }

                                    if (newConnection == null)
                                    {
                                        System.Threading.Thread.Sleep(TIME_BETWEEN_CONNECTION_ATTEMPTS);
                                    }
                                }

                                if (newConnection != null)
                                {
                                    if (StopExecutionBasedOnClientServerStatus != null)
                                    {
                                        string clientServerErrorMessage;
                                        ServiceLayer.ClientServerVersionCheckStatus clientServerVersionCheckStatus = ServiceLayer.Instance.ClientServerVersionsValid(out clientServerErrorMessage, newConnection);
                                        // If the version check says stop, the connection is not
                                        // cached and further connection attempts are cut to one.
                                        if (StopExecutionBasedOnClientServerStatus(clientServerVersionCheckStatus, clientServerErrorMessage))
                                        {
                                            //the client and server are incompatable.  The user has entered their name and password, lets release the connection.
                                            newConnection.Release();
                                            TryToConnectToEnvironment = false;
                                            // The finally block downgrades again after this
                                            // return.
                                            _ConnectionLock.DowngradeFromWriterLock(ref writerCookie);
                                            return null;
                                        }
                                    }

                                    // Set before the connection is cached, so every shared user of
                                    // it sees the same background user.
                                    newConnection.SetBackgroundUser("ICU", null);

                                    _connections.Add(screenIdentifier, newConnection);
                                    connection = newConnection;

                                    // Rebuilds ProcessIDs as every cached server process ID, one
                                    // per line; for example, two connections give "1234" newline
                                    // "5678".
                                    string s = string.Empty;
                                    foreach (var useconn in _connections.Values)
                                    {
                                        if (!string.IsNullOrEmpty(s))
                                        {
                                            s += System.Environment.NewLine;
                                        }

                                        s += useconn.ServerInfo.ProcessId;
                                    }

                                    ServiceLayer.Instance.ProcessIDs = s;
                                }
                            }
                        }
                        finally
                        {
                            _ConnectionLock.DowngradeFromWriterLock(ref writerCookie);
                        }
                    }
                }
                finally
                {
                    _ConnectionLock.ReleaseReaderLock();
                }

                // Null here means no connection could be made or the version check stopped, so the
                // outage path runs once.
                if(connection == null)
                {
                    EnvironmentNotResponding();
                }
            }
            catch (EcfConnectionException)
            {
                EnvironmentNotResponding();
            }
            catch (ServerPauseException)
            {
                EnvironmentNotResponding();
            }
            catch (Exception e)
            {
                MessageLogging.Log("ECFConnection: GetConnection threw an exception: " + e?.Message + " -- " + e?.StackTrace, TraceEventType.Error);
            }

            return connection;
        }

        /// <summary>
        /// Used to determine whether the monitor should release a client and attelmpt to obtain a new one. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void EnvironmentPaused(object sender, EnvironmentPausedEventArgs e)
        {
            // Throwing from the options' pause handler makes a paused environment count as a
            // connection failure.
            if (e.EnvironmentPaused)
            {
                throw new ServerPauseException();
            }
        }

        private static int NumberOfConnectionAttempts(int maximumNumberofAttempts, int minimumNumberOfAttempts)
        {
            // For example, with (5, 1) this returns 5 normally and 1 after an outage.
            // ExecuteBulkRPC passes a minimum of 0, so after an outage it makes no call.
            int numberOfAttempts = TryToConnectToEnvironment ? maximumNumberofAttempts : minimumNumberOfAttempts;

            return numberOfAttempts;
        }

        /// <summary>
        /// Executes one or more specified remote procedure calls.
        /// </summary>
        /// <param name="command">The name of the command to execute</param>
        /// <param name="arguments">Arguments to use in command execeution.</param>
        /// <returns>A string that contains the response for the RPC executed.</returns>
        public static string ExecuteBulkRPC(string command, params string[] arguments)
        {
            Connection conn = null;
            string result = string.Empty;
            
            int i = 0;
            bool failed = true;
            
            // At most 2 tries 500 ms apart; with a retry count of 0 the loop never runs, and the
            // outage handler then runs and "" is returned.
            while (failed && i < NumberOfConnectionAttempts(MAXIMUM_CONNECTION_ATTEMPTS, 0))
            {
                try
                {
                    // This reader lock plus the one GetConnection takes stops TimeZone from
                    // releasing the connection during the call.
                    _ConnectionLock.AcquireReaderLock(-1);
                    try
                    {
                        // obtain connection
                        conn = GetConnection(string.Empty);
                       
                        if (conn == null)
                        {
                            // A null connection means GetConnection already handled the outage, so
                            // no retry happens and "" is returned.
                            return string.Empty;
                        }

                        FieldList bulkRPCParamValues = new FieldList();
                        foreach (string arg in arguments)
                        {
                            bulkRPCParamValues.Add(arg);
                        }

                        var callTimer = Stopwatch.StartNew();

                        conn.BulkRpc(command, out result, bulkRPCParamValues);

                        callTimer.Stop();
                        MessageLogging.Log(string.Concat(command, " client=", callTimer.Elapsed.ToString("s\\.fff"), "s"), TraceEventType.Verbose, LogEntryType.Tracing, "RPC");

                        failed = false;
                    }
                    finally
                    {
                        _ConnectionLock.ReleaseReaderLock();
                    }
                }
                catch (EcfConnectionException e)
                {
                    // connection was bad, lets try again.
                    failed = true;
                    MessageLogging.Log("ECFConnection: BulkRPC connection interrupted, attempting to reconnect : " + e?.Message, e.StackTrace, TraceEventType.Error);
                }
                catch (ServerPauseException)
                {
                    // A pause ends the retries without throwing, and the caller gets an empty
                    // result.
                    failed = false;
                    EnvironmentNotResponding();
                }
                catch (Exception e)
                {
                    // this will only capture EpicFaultExceptions
                    failed = false;
                    // Any other failure is wrapped and thrown at once, with no retry.
                    throw new ServiceLayerException(Properties.Resources.ServicesECFExecute, e);
                }
                i++;
                if (failed)
                {
                    System.Threading.Thread.Sleep(TIME_BETWEEN_CONNECTION_ATTEMPTS);
                }
            }
            // Reached when every try failed on connection errors; the caller then gets "".
            if (failed)
            {
                EnvironmentNotResponding();
            }
            return result;
        }

        /// <summary>
        /// Sends one command over the screen's connection and returns the server's answer, an
        /// instance of the command's response type (the request type's name with Response for
        /// Request, in the same assembly). A broken connection is retried like ExecuteBulkRPC; an
        /// error the server answers with is not retried and is thrown as a ServiceLayerException.
        /// </summary>
        public static object ExecuteCommand(ServiceCommand serviceCommand, object request, string screenIdentifier)
        {
            SetMonitorSession(request as ECFRequest);
            Type responseType = GetResponseType(serviceCommand, request);

            object result = null;
            int i = 0;
            bool failed = true;
            while (failed && i < NumberOfConnectionAttempts(MAXIMUM_CONNECTION_ATTEMPTS, 0))
            {
                try
                {
                    _ConnectionLock.AcquireReaderLock(-1);
                    try
                    {
                        Connection conn = GetConnection(screenIdentifier);
                        if (conn == null)
                        {
                            return null;
                        }

                        Command command = conn.CreateCommand(serviceCommand.CommandName, responseType);
                        command.Request = request;

                        var callTimer = Stopwatch.StartNew();
                        command.Execute();
                        callTimer.Stop();
                        MessageLogging.Log(string.Concat(serviceCommand.CommandName, " client=", callTimer.Elapsed.ToString("s\\.fff"), "s"), TraceEventType.Verbose, LogEntryType.Tracing, "ECF");

                        result = command.Response;
                        failed = false;
                    }
                    finally
                    {
                        _ConnectionLock.ReleaseReaderLock();
                    }
                }
                catch (EcfServerException e)
                {
                    // The server answered with an error: sending it again gets the same answer.
                    throw new ServiceLayerException(Properties.Resources.ServicesECFExecute + " " + serviceCommand.CommandName + ": " + e.ServerMessage, e);
                }
                catch (EcfCommandException e)
                {
                    // The server refused the command itself.
                    throw new ServiceLayerException(Properties.Resources.ServicesECFExecute + " " + serviceCommand.CommandName + ": " + e.Reason, e);
                }
                catch (EcfConnectionException e)
                {
                    failed = true;
                    MessageLogging.Log("ECFConnection: " + serviceCommand.CommandName + " connection interrupted, attempting to reconnect : " + e?.Message, e.StackTrace, TraceEventType.Error);
                }
                catch (ServerPauseException)
                {
                    failed = false;
                    EnvironmentNotResponding();
                }
                catch (ServiceLayerException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    throw new ServiceLayerException(Properties.Resources.ServicesECFExecute + " " + serviceCommand.CommandName, e);
                }
                i++;
                if (failed)
                {
                    System.Threading.Thread.Sleep(TIME_BETWEEN_CONNECTION_ATTEMPTS);
                }
            }
            if (failed)
            {
                EnvironmentNotResponding();
            }
            return result;
        }

        /// <summary>
        /// XRequest answers with XResponse from the same assembly; otherwise the command's name
        /// with Response, in the contracts' assembly.
        /// </summary>
        private static Type GetResponseType(ServiceCommand serviceCommand, object request)
        {
            Type responseType = null;
            if (request != null && request.GetType().FullName.EndsWith("Request"))
            {
                string name = request.GetType().FullName;
                responseType = request.GetType().Assembly.GetType(name.Substring(0, name.Length - "Request".Length) + "Response");
            }
            if (responseType == null)
            {
                responseType = Type.GetType(serviceCommand.CommandName + "Response, " + typeof(ECFObject).Assembly.FullName);
            }
            return responseType ?? typeof(ECFResponse);
        }

        public static Func<string, string> GetSessionID { get; set; } = null;

        public static Func<bool> LockSessionTokens { get; set; } = null;
        public static Func<bool> ReleaseSessionTokens { get; set; } = null;

        private static void SetMonitorSession(ECFRequest ecfRequest)
        {
            if (ecfRequest != null)
            {
                ecfRequest.MonitorSessionID = GetSessionID?.Invoke(string.Empty);
            }
        }

        /// <summary>
        /// Triggers the environment unavailable API to be called.
        /// </summary>
        public static void EnvironmentNotResponding()
        {
            // Set before the check below, so even repeat calls keep later retries at the minimum.
            TryToConnectToEnvironment = false;

            bool notifyEnvironmentUnavailable = false;
            // Only the first caller after the flag is cleared goes past this point; the flag is
            // never cleared in the code shown.
            lock (_ConnectionUnavailableEventLock)
            {
                if (EnvironmentNotResponsive == false)
                {
                    EnvironmentNotResponsive = true;
                    notifyEnvironmentUnavailable = true;
                }
            }

            if (!notifyEnvironmentUnavailable)
            {
                return;
            }

            // release connections and clear connections cache
            if (_connections.Count > 0)
            {
                // Entries are removed without Release and without the connection lock.
                _connections.Clear();
            }

            // Fire an event to notify the monitor to obtain started to monitor mode.
            if (!System.Windows.Application.Current.Dispatcher.CheckAccess())
            {
                System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action<MonitorEvent>(NotificationManager.FireEvent), new MonitorEvent(MonitorEventTypes.EnvironmentUnavailable, null, string.Empty));
            }
            else
            {
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.EnvironmentUnavailable, null, string.Empty));
            }
        }
    }
}
