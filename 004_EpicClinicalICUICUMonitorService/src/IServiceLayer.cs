/*
 * Interface for the service layer. It registers service commands by identifier, builds and
 * executes command requests, clears cached data per screen, checks client and server versions, and
 * exposes connection defaults and session values. The using static import lets nested members of
 * ServiceLayer be named here without qualification.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;
using DorroRio.Communication;
using static Epic.Clinical.ICU.ICUMonitor.Services.ServiceLayer;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public interface IServiceLayer
    {
        void AddIdentifiers(string identifier, ServiceCommand serviceCommand);
        bool ApplicationClosing { get; set; }
        event Action<CaptureServiceEventArgs> CaptureService;
        event Action<string> ServerErrorDuringExecution;
        /// <summary>
        /// Optional defaults here and in the ExecuteCommand overloads are fixed into each calling
        /// site when that caller is built, so changing a default affects only callers built
        /// afterwards.
        /// </summary>
        object BuildCommandRequest(string commandIdentifier, string existingParameters = "", object[] values = null, ActivePatientSnapshot patientSnapshot = null);
        void ClearData(bool clearAllData, bool clearBindings, string screenIdentifier);
        void ClearData(bool ClearAllData, string screenIdentifier);
        /// <summary>
        /// Both overloads report the outcome as a status and pass the message out through
        /// errorMessage; the second also takes a Connection.
        /// </summary>
        ClientServerVersionCheckStatus ClientServerVersionsValid(out string errorMessage);
        ClientServerVersionCheckStatus ClientServerVersionsValid(out string errorMessage, Connection conn);
        string CommandName(string identifier);
        string CommandType { get;}
        ServiceObject CreateServiceContext(string identifier, string patient, string screenIdentifier, string environment = "", bool duplicate = false);
        ServiceObject CreateServiceContext(string identifier, string screenIdentifier);
        string DefaultBinding { get;}
        string DefaultClient { get;}
        string DefaultEnvironment { get;}
        string DefaultFunctionalType { get;}
        string DefaultObjectLibrary { get;}
        string DefaultProxyAssembly { get;}
        string DefaultService { get;}
        string DefaultType { get;}
        string DepartmentID { get; set; }
        string ECFHost { get;}
        int ECFPort { get;}
        string EpicCommID { get;}
        string ExecuteBulkRPC(string command, params string[] arguments);
        object ExecuteCommand(ServiceExecutionArgs args);
        object ExecuteCommand(string identifier, string parameters, string screenIdentifier = "");
        /// <summary>
        /// The ExecuteCommand overloads add parameters step by step. In the longer ones, workflowID
        /// defaults to -1, suppressErrorReporting to true, values to null and environment to empty.
        /// </summary>
        object ExecuteCommand(string identifier, string parameters, string screenIdentifier, Dispatcher UIDispatcher, int workflowID = -1, string environment = "");
        object ExecuteCommand(string identifier, string parameters, string screenIdentifier, bool ignoreBinding, Dispatcher UIDispatcher, int workflowID = -1, bool suppressErrorReporting = true, object[] values = null, string environment = "");
        /// <summary>
        /// Here the second string is patient and parameters moves to fourth place, unlike the
        /// shorter overloads, so positional arguments must be reordered when switching overloads.
        /// </summary>
        object ExecuteCommand(string identifier, string patient, string screenIdentifier, string parameters, bool ignoreBinding, Dispatcher UIDispatcher, int workflowID = -1, bool suppressErrorReporting = true, object[] values = null, string environment = "");
        object ExecuteCommand(string identifier, string patient, string screenIdentifier, string parameters, string key, bool ignoreBinding, Dispatcher UIDispatcher, int workflowID = -1, bool suppressErrorReporting = true, object[] values = null, string environment = "");

        object GetInitializationInfoValue(string propertyName);
        object GetPatientInfoValue(string propertyName, ActivePatientSnapshot patientSnapshot);
        ServiceCommand GetServiceCommand(string identifier);
        InitializeMonitorResponse InitializationInfo { get; set; }
        /// <summary>
        /// The getter is read-only but hands out the dictionary itself, so callers can still add,
        /// remove or restart its stopwatches.
        /// </summary>
        Dictionary<string, Stopwatch> LastClear { get;}
        string LayoutType { get;}
        event PlaybackResponseEventHandler PlaybackService;
        string ProcessIDs { get; set; }
        string ProfileID { get; set; }
        string TimeZone { get; set; }
        string UserID { get; set; }
        void WorkflowBegin(string ID, string workflow);
        void WorkflowEnd(string ID, string workflow, object response, bool background);
        string WorkstationIdentifier { get; set; }
    }
}
