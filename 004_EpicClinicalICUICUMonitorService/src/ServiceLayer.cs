using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ServiceObjects;
using DorroRio.Communication;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Threading;
using System.Xml.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// The client's way to the server: the commands it knows (by identifier, read from the
    /// services configuration file and added by the application), the session's defaults and
    /// identity, and ExecuteCommand, which builds a command's request from "^name=value"
    /// parameters (filling the rest from the start-up and active patient information), sends it
    /// and keeps the answers that are to be kept (service objects) so later answers merge into them.
    /// </summary>
    public class ServiceLayer : IServiceLayer
    {
        /// <summary>
        /// The result of comparing the client with the server it connected to.
        /// </summary>
        public enum ClientServerVersionCheckStatus
        {
            Valid,
            Unknown,
            Invalid
        }

        /// <summary>
        /// Passed to CaptureService subscribers with every answer, so a host can record sessions.
        /// </summary>
        public class CaptureServiceEventArgs : EventArgs
        {
            public string Identifier { get; set; }
            public string CaptureIdentifier { get; set; }
            public object Request { get; set; }
            public object Response { get; set; }
        }

        public delegate void PlaybackResponseEventHandler(object sender, CaptureServiceEventArgs args);

        /// <summary>
        /// The instant the client's caches count as empty from: a load instant on or before it is no load.
        /// </summary>
        public static readonly DateTime InitialCacheDateTimeUTC = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private static readonly object _instanceLock = new object();
        private static ServiceLayer _instance;

        private readonly Dictionary<string, ServiceCommand> _commands = new Dictionary<string, ServiceCommand>();
        private readonly Dictionary<string, ServiceObject> _serviceObjects = new Dictionary<string, ServiceObject>();

        public static ServiceLayer Instance
        {
            get
            {
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new ServiceLayer();
                        _instance.LoadConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Resources.ServicesConfigurationFile));
                    }
                    return _instance;
                }
            }
        }

        public event Action<CaptureServiceEventArgs> CaptureService;
        public event Action<string> ServerErrorDuringExecution;
        public event PlaybackResponseEventHandler PlaybackService;

        #region Settings and identity
        public bool ApplicationClosing { get; set; }
        public string CommandType { get; private set; } = "ECF";
        public string DefaultBinding { get; private set; }
        public string DefaultClient { get; private set; }
        public string DefaultEnvironment { get; private set; }
        public string DefaultFunctionalType { get; private set; }
        public string DefaultObjectLibrary { get; private set; }
        public string DefaultProxyAssembly { get; private set; }
        public string DefaultService { get; private set; }
        public string DefaultType { get; private set; }
        public string LayoutType { get; private set; }
        public string ECFHost { get; private set; }
        public int ECFPort { get; private set; }
        public string EpicCommID { get; private set; }
        public string DepartmentID { get; set; }
        public string ProcessIDs { get; set; }
        public string ProfileID { get; set; }
        public string TimeZone { get; set; }
        public string UserID { get; set; }
        public string UserToken { get; set; }
        public string WorkstationIdentifier { get; set; }
        public InitializeMonitorResponse InitializationInfo { get; set; }
        public Dictionary<string, Stopwatch> LastClear { get; } = new Dictionary<string, Stopwatch>();

        public string EnvironmentGUID { get { return InitializationInfo == null ? null : InitializationInfo.EnvironmentGUID; } }
        public string StaticClientID { get { return InitializationInfo == null ? null : InitializationInfo.StaticClientID; } }
        public string EndpointForInterconnectAuthentication { get { return InitializationInfo == null ? null : InitializationInfo.EndpointForInterconnectAuthentication; } }
        public string HyperdriveEnvironmentID { get { return GetInitializationInfoValue("HyperdriveEnvironmentID") as string; } }
        #endregion

        #region Configuration
        /// <summary>
        /// Reads the defaults and the commands from the services configuration file: a root element
        /// whose child elements name the defaults (DefaultEnvironment, DefaultFunctionalType, ...)
        /// and hold one Command element per command (Identifier, CommandName, optional PatientInfo
        /// and RequestQualifiedName). A missing file leaves the layer without commands.
        /// </summary>
        public void LoadConfiguration(string path)
        {
            if (!File.Exists(path))
            {
                MessageLogging.Log(Properties.Resources.ServicesMissingConfig + " " + path, TraceEventType.Warning);
                return;
            }

            XElement root;
            try
            {
                root = XDocument.Load(path, LoadOptions.SetLineInfo).Root;
            }
            catch (Exception e)
            {
                throw new ServiceLayerException(Properties.Resources.ServicesReadConfig + " " + path, e);
            }

            foreach (PropertyInfo setting in typeof(ServiceLayer).GetProperties().Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(int)))
            {
                XElement value = root.Element(setting.Name);
                if (value != null && setting.GetSetMethod(true) != null)
                    setting.SetValue(this, Convert.ChangeType(value.Value.Trim(), setting.PropertyType), null);
            }

            List<XElement> commands = root.Elements("Command").ToList();
            if (commands.Count == 0)
                MessageLogging.Log(Properties.Resources.ServicesNoCommands + " " + path, TraceEventType.Warning);
            foreach (XElement command in commands)
            {
                ServiceCommand serviceCommand = new ECFCommand(command);
                if (_commands.ContainsKey(serviceCommand.Identifier))
                    throw new ServiceLayerException(Properties.Resources.ServicesDuplicateIdentifier + " " + serviceCommand.Identifier);
                AddIdentifiers(serviceCommand.Identifier, serviceCommand);
            }
        }

        public void AddIdentifiers(string identifier, ServiceCommand serviceCommand)
        {
            lock (_commands)
                _commands[identifier] = serviceCommand;
        }

        public ServiceCommand GetServiceCommand(string identifier)
        {
            lock (_commands)
            {
                ServiceCommand command;
                return identifier != null && _commands.TryGetValue(identifier, out command) ? command : null;
            }
        }

        public string CommandName(string identifier)
        {
            ServiceCommand command = GetServiceCommand(identifier);
            return command == null ? null : command.CommandName;
        }
        #endregion

        #region Request building
        public object BuildCommandRequest(string commandIdentifier, string existingParameters = "", object[] values = null, ActivePatientSnapshot patientSnapshot = null)
        {
            ServiceCommand command = RequireCommand(commandIdentifier);
            ECFCommand ecfCommand = command as ECFCommand;
            return command.GenerateRequestObject(existingParameters ?? string.Empty, values, ecfCommand == null ? null : ecfCommand.RequestQualifiedName, patientSnapshot);
        }

        /// <summary>
        /// A property of the start-up information, or null.
        /// </summary>
        public object GetInitializationInfoValue(string propertyName)
        {
            return ReadProperty(InitializationInfo, propertyName);
        }

        /// <summary>
        /// A property of the patient: PatientID, PatientCSN and Environment come from the
        /// snapshot's patient, the rest from its loaded patient information.
        /// </summary>
        public object GetPatientInfoValue(string propertyName, ActivePatientSnapshot patientSnapshot)
        {
            if (patientSnapshot == null)
                return null;
            object value = ReadProperty(patientSnapshot.ActivePatientInfo, propertyName);
            if (value == null && patientSnapshot.ActivePatient != null)
            {
                value = ReadProperty(patientSnapshot.ActivePatient, propertyName);
                if (value is string && ((string)value).Length == 0)
                    value = null;
            }
            return value;
        }

        private static object ReadProperty(object source, string propertyName)
        {
            if (source == null || string.IsNullOrEmpty(propertyName))
                return null;
            PropertyInfo property = source.GetType().GetProperty(propertyName);
            return property == null || !property.CanRead || property.GetIndexParameters().Length > 0 ? null : property.GetValue(source, null);
        }

        private ServiceCommand RequireCommand(string identifier)
        {
            ServiceCommand command = GetServiceCommand(identifier);
            if (command == null)
                throw new ServiceLayerException(Properties.Resources.ServicesIdentifier + " [" + identifier + "]");
            return command;
        }
        #endregion

        #region Execution
        public object ExecuteCommand(string identifier, string parameters, string screenIdentifier = "")
        {
            return ExecuteCommand(identifier, null, screenIdentifier, parameters, null, false, null, -1, true, null, string.Empty);
        }

        public object ExecuteCommand(string identifier, string parameters, string screenIdentifier, Dispatcher UIDispatcher, int workflowID = -1, string environment = "")
        {
            return ExecuteCommand(identifier, null, screenIdentifier, parameters, null, false, UIDispatcher, workflowID, true, null, environment);
        }

        public object ExecuteCommand(string identifier, string parameters, string screenIdentifier, bool ignoreBinding, Dispatcher UIDispatcher, int workflowID = -1, bool suppressErrorReporting = true, object[] values = null, string environment = "")
        {
            return ExecuteCommand(identifier, null, screenIdentifier, parameters, null, ignoreBinding, UIDispatcher, workflowID, suppressErrorReporting, values, environment);
        }

        public object ExecuteCommand(string identifier, string patient, string screenIdentifier, string parameters, bool ignoreBinding, Dispatcher UIDispatcher, int workflowID = -1, bool suppressErrorReporting = true, object[] values = null, string environment = "")
        {
            return ExecuteCommand(identifier, patient, screenIdentifier, parameters, null, ignoreBinding, UIDispatcher, workflowID, suppressErrorReporting, values, environment);
        }

        /// <summary>
        /// Sends a command. The request is built from the parameters, the values ({{n}} in the
        /// parameters) and, for what they do not name, from the start-up information and the given
        /// patient (else the active one). With a key the answer is kept as the service object of
        /// (identifier, patient, screen, key), and later answers are merged into it.
        /// </summary>
        public object ExecuteCommand(string identifier, string patient, string screenIdentifier, string parameters, string key, bool ignoreBinding, Dispatcher UIDispatcher, int workflowID = -1, bool suppressErrorReporting = true, object[] values = null, string environment = "")
        {
            ActivePatientSnapshot snapshot = null;
            if (!string.IsNullOrEmpty(patient))
                snapshot = new ActivePatientSnapshot(new PatientIdentification(patient, string.Empty, environment ?? string.Empty), null);

            object request;
            try
            {
                request = BuildCommandRequest(identifier, parameters, values, snapshot);
            }
            catch (Exception e)
            {
                ReportError(identifier, e, suppressErrorReporting);
                throw;
            }

            return ExecuteCommand(new ServiceExecutionArgs
            {
                Identifier = identifier,
                Parameters = parameters,
                Values = values,
                ScreenIdentifier = screenIdentifier,
                Key = key,
                ServiceObjectKey = key,
                MaintainServiceObject = !string.IsNullOrEmpty(key),
                WorkflowID = workflowID,
                SuppressErrorReporting = suppressErrorReporting,
                Environment = environment,
                RequestObject = request,
                Patient = patient
            });
        }

        public object ExecuteCommand(ServiceExecutionArgs args)
        {
            ServiceCommand command = RequireCommand(args.Identifier);
            if (args.RequestObject == null)
                args.RequestObject = BuildCommandRequest(args.Identifier, args.Parameters, args.Values, null);

            string workflowId = args.WorkflowID >= 0 ? args.WorkflowID.ToString() : null;
            Stopwatch timer = Stopwatch.StartNew();
            object response;
            try
            {
                response = command.Execute(args);
            }
            catch (Exception e)
            {
                ReportError(args.Identifier, e, args.SuppressErrorReporting);
                if (e is ServiceLayerException)
                    throw;
                throw new ServiceLayerException(Properties.Resources.ServicesExecute + " [" + args.Identifier + "]", e);
            }
            timer.Stop();

            if (workflowId != null)
            {
                WorkflowLogging.Log(new WorkflowLogRequest
                {
                    ID = workflowId,
                    Workflow = args.WorkflowType.ToString(),
                    ClientExecutionTime = timer.Elapsed.TotalSeconds,
                    Details = args.Identifier
                });
            }

            if (args.MaintainServiceObject)
                response = KeepServiceObject(args, response);

            CaptureService?.Invoke(new CaptureServiceEventArgs
            {
                Identifier = args.Identifier,
                CaptureIdentifier = args.CaptureIdentifier,
                Request = args.RequestObject,
                Response = response
            });
            return response;
        }

        /// <summary>
        /// Merges a new answer into the kept one (when it can merge) and returns the kept one.
        /// </summary>
        private object KeepServiceObject(ServiceExecutionArgs args, object response)
        {
            ServiceObject serviceObject = CreateServiceContext(args.Identifier, args.Patient, args.ScreenIdentifier, args.Environment, false, args.ServiceObjectKey ?? args.Key);
            serviceObject.Merge(response);
            return serviceObject.Value;
        }

        private void ReportError(string identifier, Exception e, bool suppressErrorReporting)
        {
            string message = GetExceptionMessages(e);
            MessageLogging.Log("ServiceLayer: " + identifier + " failed: " + message, TraceEventType.Error);
            if (!suppressErrorReporting)
                ServerErrorDuringExecution?.Invoke(message);
        }

        public string ExecuteBulkRPC(string command, params string[] arguments)
        {
            return ECFConnection.ExecuteBulkRPC(command, arguments);
        }

        /// <summary>
        /// The messages of an exception and all its inner exceptions, outermost first.
        /// </summary>
        public static string GetExceptionMessages(Exception exception)
        {
            StringBuilder messages = new StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (messages.Length > 0)
                    messages.Append(" --> ");
                messages.Append(e.Message);
            }
            return messages.ToString();
        }
        #endregion

        #region Service objects
        public ServiceObject CreateServiceContext(string identifier, string screenIdentifier)
        {
            return CreateServiceContext(identifier, null, screenIdentifier);
        }

        public ServiceObject CreateServiceContext(string identifier, string patient, string screenIdentifier, string environment = "", bool duplicate = false)
        {
            return CreateServiceContext(identifier, patient, screenIdentifier, environment, duplicate, null);
        }

        /// <summary>
        /// The service object of (identifier, patient, screen, environment, key), made on first
        /// use; with duplicate a fresh one replaces it.
        /// </summary>
        private ServiceObject CreateServiceContext(string identifier, string patient, string screenIdentifier, string environment, bool duplicate, string key)
        {
            string id = string.Join("|", identifier, patient, screenIdentifier, environment, key);
            lock (_serviceObjects)
            {
                ServiceObject serviceObject;
                if (duplicate || !_serviceObjects.TryGetValue(id, out serviceObject))
                {
                    serviceObject = new ServiceObject
                    {
                        Identifier = identifier,
                        Patient = patient,
                        ScreenIdentifier = screenIdentifier ?? string.Empty,
                        Environment = environment,
                        Key = key
                    };
                    _serviceObjects[id] = serviceObject;
                }
                return serviceObject;
            }
        }

        public void ClearData(bool ClearAllData, string screenIdentifier)
        {
            ClearData(ClearAllData, true, screenIdentifier);
        }

        /// <summary>
        /// Drops the kept answers of a screen (or of every screen with clearAllData) and restarts
        /// the screen's time since its last clear.
        /// </summary>
        public void ClearData(bool clearAllData, bool clearBindings, string screenIdentifier)
        {
            screenIdentifier = screenIdentifier ?? string.Empty;
            lock (_serviceObjects)
            {
                foreach (var entry in _serviceObjects.Where(e => clearAllData || e.Value.ScreenIdentifier == screenIdentifier).ToList())
                {
                    if (clearBindings)
                        _serviceObjects.Remove(entry.Key);
                    else
                        entry.Value.Value = null;
                }
            }
            lock (LastClear)
                LastClear[screenIdentifier] = Stopwatch.StartNew();
        }
        #endregion

        #region Connections and versions
        public ClientServerVersionCheckStatus ClientServerVersionsValid(out string errorMessage)
        {
            return ClientServerVersionsValid(out errorMessage, ECFConnection.GetConnection(string.Empty));
        }

        /// <summary>
        /// The server must report its version and run the environment the client is set for.
        /// </summary>
        public ClientServerVersionCheckStatus ClientServerVersionsValid(out string errorMessage, Connection conn)
        {
            errorMessage = string.Empty;
            if (conn == null || conn.ServerInfo == null || string.IsNullOrEmpty(conn.ServerInfo.Version))
            {
                errorMessage = "The server did not report its version.";
                return ClientServerVersionCheckStatus.Unknown;
            }
            if (!string.IsNullOrEmpty(DefaultEnvironment) && !string.IsNullOrEmpty(conn.ServerInfo.EnvironmentName)
                && !string.Equals(conn.ServerInfo.EnvironmentName, DefaultEnvironment, StringComparison.OrdinalIgnoreCase))
            {
                errorMessage = "The server runs environment " + conn.ServerInfo.EnvironmentName + ", not " + DefaultEnvironment + ".";
                return ClientServerVersionCheckStatus.Invalid;
            }
            return ClientServerVersionCheckStatus.Valid;
        }

        /// <summary>
        /// A connection of its own for the caller (released by the caller), with the server's
        /// version in errorMessage, or the reason it could not be made.
        /// </summary>
        public Connection CreateStandaloneConnection(out string errorMessage)
        {
            try
            {
                Connection connection = Connection.Create(new ConnectionOptions(DefaultEnvironment, CacheLicensingModel.Basic) { TimeZone = ECFConnection.TimeZone });
                errorMessage = connection.ServerInfo == null ? string.Empty : connection.ServerInfo.Version;
                return connection;
            }
            catch (Exception e)
            {
                errorMessage = GetExceptionMessages(e);
                return null;
            }
        }
        #endregion

        #region Workflows
        public void WorkflowBegin(string ID, string workflow)
        {
            WorkflowLogging.SetActiveWorkflow(new SetActiveWorkflowRequest { ID = ID, Workflow = workflow });
        }

        public void WorkflowEnd(string ID, string workflow, object response, bool background)
        {
            WorkflowLogging.Log(new WorkflowLogRequest
            {
                ID = ID,
                Workflow = workflow,
                EndWorkflowChoice = background ? EndWorkflowLogChoices.EndWorkflowInBackground : EndWorkflowLogChoices.EndWorkflowNow
            });
        }
        #endregion
    }
}
