using System;
using System.Collections.Generic;
using DorroRio.APISupport;
using EDPtAgentInterface;
using DorroRio.PatientAgent.Exceptions;
using Microsoft.Win32;
using System.IO;
using System.Collections.Concurrent;

namespace DorroRio.PatientAgent
{
    public class PatientAgent : IEDPtAgentEvents, IDisposable
    {
        #region externally accessible values

        /// <summary>
        /// Numeric analytics codes sent to the agent by LogFeatureUse. The values are sent as-is,
        /// so changing one changes what is reported.
        /// </summary>
        private enum FeatureTrackingMetric : int
        {
            ApplicationActivatedEvent = 14469,
            ApplicationUnloadedEvent = 14470,
            LoggedOutEvent = 14471,
            PatientRecordClosedEvent = 14472,
            PatientRecordOpenedEvent = 14473,
            SecuredEvent = 14474,
            UserUpdatedEvent = 14475,
            WorkspaceChangedEvent = 14476,
        }

        /// <summary>
        /// Event fires when the patient record is opened in Hyperspace.
        /// </summary>
        public event PatientRecordOpenedDelegate PatientRecordOpenedEvent
        {
            // Each event has its own lock, so subscribing to one event never waits on another.
            // Every add, including a duplicate handler, records one feature use. Remove records
            // nothing.
            add
            {
                lock (_patientRecordOpenedLock)
                {
                    _patientRecordOpened += value;
                    LogFeatureUse(FeatureTrackingMetric.PatientRecordOpenedEvent);
                }
            }
            remove
            {
                lock (_patientRecordOpenedLock)
                {
                    _patientRecordOpened -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when Hyperspace changes the active workspace or patient.  Also occurs when a patient record is opened.
        /// </summary>
        public event WorkspaceChangedDelegate WorkspaceChangedEvent
        {
            add
            {
                lock (_workspaceChangedLock)
                {
                    _workspaceChanged += value;
                    LogFeatureUse(FeatureTrackingMetric.WorkspaceChangedEvent);
                }
            }
            remove
            {
                lock (_workspaceChangedLock)
                {
                    _workspaceChanged -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when the patient record is closed.  This could happen if Hyperspace is closed with the patient record open,
        /// or if the active patient is no longer applicable (i.e. transferred to discharged status).
        /// </summary>
        public event PatientRecordClosedDelegate PatientRecordClosedEvent
        {
            add
            {
                lock (_patientRecordClosedLock)
                {
                    _patientRecordClosed += value;
                    LogFeatureUse(FeatureTrackingMetric.PatientRecordClosedEvent);
                }
            }
            remove
            {
                lock (_patientRecordClosedLock)
                {
                    _patientRecordClosed -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when Hyperspace gains focus.
        /// </summary>
        public event ApplicationActivatedDelegate ApplicationActivatedEvent
        {
            add
            {
                lock (_applicationActivatedLock)
                {
                    _applicationActivated += value;
                    LogFeatureUse(FeatureTrackingMetric.ApplicationActivatedEvent);
                }
            }
            remove
            {
                lock (_applicationActivatedLock)
                {
                    _applicationActivated -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when Hyperspace is unloaded.
        /// </summary>
        public event ApplicationUnloadedDelegate ApplicationUnloadedEvent
        {
            add
            {
                lock (_applicationUnloadedLock)
                {
                    _applicationUnloaded += value;
                    LogFeatureUse(FeatureTrackingMetric.ApplicationUnloadedEvent);
                }
            }
            remove
            {
                lock (_applicationUnloadedLock)
                {
                    _applicationUnloaded -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when another user takes over the Hyperspace session, which can require view refreshes.
        /// </summary>
        public event UserUpdatedDelegate UserUpdatedEvent
        {
            add
            {
                lock (_userUpdatedLock)
                {
                    _userUpdated += value;
                    LogFeatureUse(FeatureTrackingMetric.UserUpdatedEvent);
                }
            }
            remove
            {
                lock (_userUpdatedLock)
                {
                    _userUpdated -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when the current user logs out.
        /// </summary>
        public event LoggedOutDelegate LoggedOutEvent
        {
            add
            {
                lock (_loggedOutLock)
                {
                    _loggedOut += value;
                    LogFeatureUse(FeatureTrackingMetric.LoggedOutEvent);
                }
            }
            remove
            {
                lock (_loggedOutLock)
                {
                    _loggedOut -= value;
                }
            }
        }

        /// <summary>
        /// Event fires when Hyperspace is fully secured and accessible for the logged in user
        /// </summary>
        public event SecuredDelegate SecuredEvent
        {
            add
            {
                lock (_securedLock)
                {
                    _secured += value;
                    LogFeatureUse(FeatureTrackingMetric.SecuredEvent);
                }
            }
            remove
            {
                lock (_securedLock)
                {
                    _secured -= value;
                }
            }
        }

        #endregion

        #region Managed variables

        private string _componentIdentifier = "";

        #region lockers
        //These objects provide explicit lock management for class events
        private readonly Object _applicationActivatedLock = new Object();
        private readonly Object _applicationUnloadedLock = new Object();
        private readonly Object _loggedOutLock = new Object();
        private readonly Object _patientRecordClosedLock = new Object();
        private readonly Object _patientRecordOpenedLock = new Object();
        private readonly Object _securedLock = new Object();
        private readonly Object _userUpdatedLock = new Object();
        private readonly Object _workspaceChangedLock = new Object();
        #endregion
        #endregion

        #region Interop Variables

        //This is the protected instance of the AgentObject.
        private EDPtAgentInterface.IEDPtAgentFunctions _PatientAgent;

        private AsynchronousRequestType _asynchronousRequestType;

        //And now the delegates and their helper notification events

        #region Class events

        /// <summary>
        /// Fires when the active patient ID was requested successfully.
        /// </summary>
        private event ActivePatientIDResponseSuccessDelegate _activePatientIDRequestSuccessEvent;

        /// <summary>
        /// Fires when the current active patient information was requested successfully.
        /// </summary>
        private event ActivePatientInfoResponseSuccessDelegate _activePatientInfoRequestSuccessEvent;

        /// <summary>
        /// Fires when the Hyperspace Appointment Desk was requested and opened successfully.
        /// </summary>
        private event OpenApptDeskResponseSuccessDelegate _openApptDeskRequestSuccessEvent;

        /// <summary>
        /// Fires when an Epic MPage activity has been requested and launched successfully.
        /// </summary>
        private event LaunchActivityResponseSuccessDelegate _launchActivityRequestSuccessEvent;

        /// <summary>
        /// Fires when a preset RPC was requested and called successfully.
        /// </summary>
        private event PresetRPCResponseSuccessDelegate _presetRPCRequestSuccessEvent;

        /// <summary>
        /// Fires when a Contact Serial Number has been requested and obtained successfully.
        /// </summary>
        private event ContactSerialNumberResponseSuccessDelegate _CSNRequestSuccessEvent;

        /// <summary>
        /// Fires when a request for a contact's Identity Type Pairs have been returned.
        /// </summary>
        private event IdentityPairsResponseSuccessDelegate _identityPairsRequestSuccessEvent;

        /// <summary>
        /// Fires when an error occurs while requesting the active patient in Hyperspace.
        /// </summary>
        private event ActivePatientIDResponseFailureDelegate _activePatientIDRequestFailureEvent;

        /// <summary>
        /// Fires when an error occurs while requesting the active patient information in Hyperspace.
        /// </summary>
        private event ActivePatientInfoResponseFailureDelegate _activePatientInfoRequestFailureEvent;

        /// <summary>
        /// Fires when an error occurs when requesting the Hyperspace Appointment Desk.
        /// </summary>
        private event OpenApptDeskResponseFailureDelegate _openApptDeskRequestFailureEvent;

        /// <summary>
        /// Fires when an error occurs when requesting an Epic MPage activity.
        /// </summary>
        private event LaunchActivityResponseFailureDelegate _launchActivityRequestFailureEvent;

        /// <summary>
        /// Fires when an error occurs when requesting a preset RPC
        /// </summary>
        private event PresetRPCResponseFailureDelegate _presetRPCRequestFailureEvent;

        /// <summary>
        /// Fires when an error occurs while requesting a Contact Serial Number.
        /// </summary>
        private event ContactSerialNumberResponseFailureDelegate _CSNRequestFailureEvent;

        /// <summary>
        /// Fires when an error occurs while requesting a contact's Identity Type Pairs.
        /// </summary>
        private event IdentityPairsResponseFailureDelegate _identityPairsRequestFailureEvent;

        /// <summary>
        /// Fires when Hyperspace gains focus.
        /// </summary>
        private ApplicationActivatedDelegate _applicationActivated;

        /// <summary>
        /// Fires when Hyperspace is unloaded.
        /// </summary>
        private ApplicationUnloadedDelegate _applicationUnloaded;

        /// <summary>
        /// Fires when the current user logs out.
        /// </summary>
        private LoggedOutDelegate _loggedOut;

        /// <summary>
        /// Fires when the patient record is closed.  This could happen if Hyperspace is closed with the patient record open,
        /// or if the active patient is no longer applicable (i.e. transferred to discharged status).
        /// </summary>
        private PatientRecordClosedDelegate _patientRecordClosed;

        /// <summary>
        /// Fires when a valid patient has had their chart opened in Hyperspace.
        /// </summary>
        private PatientRecordOpenedDelegate _patientRecordOpened;

        /// <summary>
        /// Fires when Hyperspace is fully secured and accessible for the logged in user
        /// </summary>
        private SecuredDelegate _secured;

        /// <summary>
        /// Fires when another user takes over the Hyperspace session, which can require view refreshes.
        /// </summary>
        private UserUpdatedDelegate _userUpdated;

        /// <summary>
        /// Fires when Hyperspace changes the active workspace or patient.  Also occurs when a patient record is opened.
        /// </summary>
        private WorkspaceChangedDelegate _workspaceChanged;
        #endregion
        #endregion

        #region Readonly Variables

        private const string PatientAgentWrapperProgID = "EDPtAgentWrapper{0}.EDPatientAgent";
        #endregion
        #region Instance construction/destruction

        /// <summary>
        /// File logging is set up before the agent is created so that CreatePatientAgent can log
        /// its own outcome. CreatePatientAgent throws on failure, so a constructed instance always
        /// has an initialized agent.
        /// </summary>
        public PatientAgent(string componentName)
        {
            _componentIdentifier = componentName;
            CreateFileLogging();
            CreatePatientAgent();
        }
        #endregion
        #region  Initialize and Terminate
        #region File Logging

        private StreamWriter _fileLogger = null;
        private int _lineCount = 0;

        /// <summary>
        /// Turns on file logging only when the registry says so. Every failure leaves _fileLogger
        /// null, so LogToFile quietly does nothing and the constructor never throws because of
        /// logging.
        /// </summary>
        private void CreateFileLogging()
        {
            // assume logging isn't enabled
            string FileLoggingKey = "SOFTWARE\\Wow6432Node\\Epic Systems Corporation\\Hyperspace";

            // see if we have a key, pls
            RegistryKey HyperspaceKey = Registry.LocalMachine.OpenSubKey(FileLoggingKey);

            if (HyperspaceKey != null)
            {
                // try to open up the file logging key
                RegistryKey FileLoggingRegistryKey = HyperspaceKey.OpenSubKey("FileLogging");

                if (FileLoggingRegistryKey != null)
                {
                    // file logging is present, do the following:
                    object FileLoggingEnabledSO = FileLoggingRegistryKey.GetValue("Enabled");

                    // The Enabled value counts only when it is stored as a string that parses to a
                    // positive integer. A numeric registry value fails the string test, so logging
                    // stays off.
                    if (FileLoggingEnabledSO is string FileLoggingEnabled &&
                        !string.IsNullOrEmpty(FileLoggingEnabled) &&
                        int.TryParse(FileLoggingEnabled, out int FileLoggingEnabledFlag) &&
                        FileLoggingEnabledFlag > 0)
                    {
                        // file logging is enabled, so let's figure out where and how to log our events
                        if (FileLoggingRegistryKey.GetValue("LogFileDirectory") is string FileLoggingDirectory &&
                            !string.IsNullOrEmpty(FileLoggingDirectory))
                        {
                            // at this point, we know the logging is enabled and dir. Let's make a log file!  Create a hook into it.
                            try
                            {
                                string LogPath = FileLoggingDirectory;

                                // the community file logging doesn't have a trailing slash, so let's account for both!
                                if (!LogPath.EndsWith("\\"))
                                {
                                    LogPath += "\\";
                                }

                                // Time parts are not zero-padded, so a time of 9:05:03 gives
                                // "_9_5_3" in the name. A second instance started in the same
                                // second gets the same path.
                                LogPath += "PatientAgent_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                                LogPath += "_" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString() + ".txt";

                                // Opening the writer creates or overwrites the file. Failures such
                                // as a missing directory or denied access are caught below.
                                _fileLogger = new StreamWriter(LogPath);

                                _fileLogger.WriteLine("Created File Logging for Patient Agent.");
                            }
                            catch (Exception)
                            {
                                // just ignore issues but NULL out the stream.
                                _fileLogger = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each line is prefixed with the local long time. Any write error is swallowed, so logging
        /// can never break an agent call.
        /// </summary>
        private void LogToFile(string fileLoggingData)
        {
            if (_fileLogger != null)
            {
                try
                {
                    // The counter rises before the write, so a flush happens on every tenth line.
                    // Up to nine lines can be lost if the process ends without DisposeFileLogging.
                    _lineCount++;
                    _fileLogger.WriteLine(DateTime.Now.ToLongTimeString() + " -- " + fileLoggingData);

                    // only flush occasionally.  This is less safe, but makes sure you're not calling disk_io too often.
                    // also does this every 10 operations because we don't necessarily know when the app loses steam
                    // and would hopefully be a better compromise
                    if (_lineCount % 10 == 0)
                        _fileLogger.Flush();
                }
                catch (Exception)
                {
                    // suppress errors
                }
            }
        }

        /// <summary>
        /// Writes a closing line, flushes, closes and nulls the writer. Later LogToFile calls
        /// become no-ops, and calling this a second time does nothing.
        /// </summary>
        private void DisposeFileLogging()
        {
            if (_fileLogger != null)
            {
                _fileLogger.WriteLine("Removing File Logger.");
                _fileLogger.Flush();
                _fileLogger.Close();
                _fileLogger = null;
            }
        }

        #endregion

        /// <summary>
        /// Creates the COM wrapper whose ProgID carries the Hyperspace version, e.g. version "X"
        /// gives "EDPtAgentWrapperX.EDPatientAgent". Each failure stage logs and throws
        /// PatientAgentInitializeFailedException.
        /// </summary>
        private void CreatePatientAgent()
        {
            // Look through open Hyperspace sessions for available versions first, then try registry lookup.
            var version = VersionSelectionHelper.ObtainVersionFromOpenSessions(AppType.PatientAgent);
            // Open sessions are searched first. The registry is used only when that finds no
            // non-blank version.
            if (string.IsNullOrWhiteSpace(version))
                version = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.PatientAgent);

            LogToFile($@"CreatePatientAgent, version {version}.");

            var ProgID = Type.GetTypeFromProgID(string.Format(PatientAgentWrapperProgID, version));

            if (ProgID != null)
            {
                _PatientAgent = Activator.CreateInstance(ProgID) as EDPtAgentInterface.IEDPtAgentFunctions;

                if (_PatientAgent != null)
                {
                    // Initialize receives this instance, which implements IEDPtAgentEvents, so the
                    // agent's callbacks arrive on the PtAgent* methods below.
                    if (_PatientAgent.Initialize(this))
                    {
                        LogToFile("CreatePatientAgent, Initialize Succeeded.");

                        // Pipes are stripped from every value passed through ExecuteFunction, so
                        // no value carries a "|" to the agent.
                        _PatientAgent.ExecuteFunction("SetIdentifier", _componentIdentifier.Replace("|", ""));
                        try
                        {
                            // MainModule and its version fields can throw or be null in some
                            // hosts. The catch ignores all such errors, so missing file details
                            // never fail construction.
                            var v = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo;
                            _PatientAgent.ExecuteFunction("SetFileName", v.OriginalFilename.Replace("|", ""));
                            // The description is cut to at most 100 characters before pipes are
                            // removed. A 150-character description sends its first 100.
                            _PatientAgent.ExecuteFunction("SetFileDescription", v.FileDescription.Substring(0, Math.Min(100, v.FileDescription.Length)).Replace("|", ""));
                            _PatientAgent.ExecuteFunction("SetProductName", v.ProductName.Replace("|", ""));
                        }
                        catch
                        {
                            // Ignore any errors with file version info
                        }
                    }
                    else
                    {
                        // The agent is cleared before throwing, so the object never keeps a
                        // reference to an agent that failed Initialize.
                        _PatientAgent = null;

                        LogToFile("CreatePatientAgent, Failed, Instantiation.");
                        throw new PatientAgentInitializeFailedException(@"Initialization of " + ProgID + @" has failed unexpectedly.");
                    }
                }
                else
                {
                    LogToFile("CreatePatientAgent, Failed, Type Cast.");
                    throw new PatientAgentInitializeFailedException(@"Type casting of " + ProgID + @" has failed unexpectedly.");
                }
            }
            else
            {
                LogToFile("CreatePatientAgent, Failed, Component Not Found.");
                throw new PatientAgentInitializeFailedException("Could not find component " + string.Format(PatientAgentWrapperProgID, version) + ". It is possible this is not a supported version of Hyperspace for C# Patient Agent integrations.");
            }
        }

        /// <summary>
        /// Guard used by every public call. It throws instead of letting a null agent cause a
        /// NullReferenceException.
        /// </summary>
        private void ThrowErrorIfNoPatientAgent()
        {
            if (_PatientAgent == null)
            {
                LogToFile("ThrowErrorIfNoPatientAgent, raising exception.");
                throw new PatientAgentInitializeFailedException("No Patient Agent could be created on this system.");
            }
        }

        /// <summary>
        /// Reads LastError and LastErrorDescription from the agent. Use it only right after a call
        /// returned false, while those values still describe that call.
        /// </summary>
        private void ThrowErrorFromPatientAgentErrorCode()
        {
            ThrowErrorFromPatientAgentErrorCode(_PatientAgent.LastError, _PatientAgent.LastErrorDescription);
        }

        /// <summary>
        /// Always throws and never returns normally. Each agent error code maps to a typed
        /// exception, and any unlisted code becomes the base PatientAgentFunctionException.
        /// </summary>
        private void ThrowErrorFromPatientAgentErrorCode(int errorCode, string errorMessage)
        {
            LogToFile("ThrowErrorFromPatientAgentErrorCode, code: " + errorCode.ToString() + ", message: " + errorMessage + ".");

            switch (errorCode)
            {
                case (int)PatientAgentErrorCode.AgentFunctionBusy:
                    throw new PatientAgentFunctionBusyException(errorMessage);
                case (int)PatientAgentErrorCode.NoActivityDescriptor:
                    throw new PatientAgentFunctionNoActivityDescriptorException(errorMessage);
                case (int)PatientAgentErrorCode.NoBackEndService:
                    throw new PatientAgentFunctionNoBackendServiceException(errorMessage);
                case (int)PatientAgentErrorCode.NoContact:
                    throw new PatientAgentFunctionNoContactException(errorMessage);
                case (int)PatientAgentErrorCode.NoEDManager:
                    throw new PatientAgentFunctionNoEDManagerException(errorMessage);
                case (int)PatientAgentErrorCode.NoHyperspace:
                    throw new PatientAgentFunctionNoHyperspaceException(errorMessage);
                case (int)PatientAgentErrorCode.NoPatient:
                    throw new PatientAgentFunctionNoPatientException(errorMessage);
                case (int)PatientAgentErrorCode.NoServiceDescriptor:
                    throw new PatientAgentFunctionNoServiceDescriptorException(errorMessage);
                case (int)PatientAgentErrorCode.NotInitialized:
                    throw new PatientAgentFunctionNotInitializedException(errorMessage);
                // Agent runtime and RPC runtime errors share one exception type, so callers cannot
                // tell them apart by type.
                case (int)PatientAgentErrorCode.PatientAgentRunTimeError:
                case (int)PatientAgentErrorCode.RPCRunTimeError:
                    throw new PatientAgentFunctionRunTimeErrorException(errorMessage);
                case (int)PatientAgentErrorCode.LaunchActivityFailure:
                    throw new PatientAgentFunctionActivityLauncherFailureException(errorMessage);
                // These three codes all mean the call was not valid in the current Hyperspace mode
                // or context.
                case (int)PatientAgentErrorCode.PatientSelectionInWorkspaceMode:
                case (int)PatientAgentErrorCode.CouldNotManageFormsContextInHyperspace:
                case (int)PatientAgentErrorCode.InvalidActivityOrWorkspaceType:
                    throw new PatientAgentFunctionInvalidOperationException(errorMessage);
                default:
                    throw new PatientAgentFunctionException(errorMessage);
            }
        }

        /// <summary>
        /// Initialize the Patient Agent and any other needed resources.
        /// </summary>
        public bool Initialize(string serviceDescriptor, string environmentID = "", bool keepHyperspaceRunning = false)
        {
            ThrowErrorIfNoPatientAgent();
            LogToFile("Initialize, Start.");

            // The agent's own AgentInitialize is separate from the construction-time
            // Initialize(this). It must succeed before queued feature-use counts can be sent.
            if (_PatientAgent.AgentInitialize(serviceDescriptor, environmentID, keepHyperspaceRunning))
            {
                LogToFile("Initialize, Succeeded.");
                // Replays usage counted while the agent was not loaded. TryRemove claims each
                // count once, so a count is not sent twice. If the application is still not
                // loaded, LogFeatureUse queues the metric again.
                foreach (FeatureTrackingMetric metric in unloggedFeatures.Keys)
                {
                    int count;
                    unloggedFeatures.TryRemove(metric, out count);
                    for (int i = 0; i < count; i++)
                    {
                        LogFeatureUse(metric);
                    }
                }

                return true;
            }
            else
            {
                // Throws, so the false return below is not reached.
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }

        /// <summary>
        /// Returns the version of the Patient Agent
        /// </summary>
        public string Version()
        {
            LogToFile("Version, Start");
            ThrowErrorIfNoPatientAgent();
            LogToFile("Version, Before Lookup");
            // Version and the other lookups below read live agent properties. Their only added
            // rule is the null-agent guard.
            return _PatientAgent.Version;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the current states of the Patient Agent and Hyperspace.
        /// </summary>
        public int ApplicationState()
        {
            LogToFile("ApplicationState, Start");
            ThrowErrorIfNoPatientAgent();
            LogToFile("ApplicationState, Before Lookup");
            return _PatientAgent.ApplicationState;
        }

        /// <summary>
        /// Returns true if Hyperspace has loaded in any state, e.g. login, loaded, or closing down.
        /// </summary>
        public bool ApplicationLoaded()
        {
            LogToFile("ApplicationLoaded, Start");
            ThrowErrorIfNoPatientAgent();
            LogToFile("ApplicationLoaded, Before Lookup");
            return _PatientAgent.ApplicationLoaded;
        }

        /// <summary>
        /// Returns the user ID for the current Hyperspace session.
        /// </summary>
        public string UserID()
        {
            LogToFile("UserID, Start");
            ThrowErrorIfNoPatientAgent();
            LogToFile("UserID, Before Lookup");
            return _PatientAgent.UserID;
        }
        #endregion

        #region Core Functions


        /// <summary>
        /// Request the ID of the active Hyperspace patient.  Event handlers should be set to
        /// obtain response and errors from this method call.
        /// </summary>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestActivePatientID(ActivePatientIDResponseSuccessDelegate successDelegate = null,
                                           ActivePatientIDResponseFailureDelegate failureDelegate = null)
        {
            LogToFile("RequestActivePatientID, Start");
            ThrowErrorIfNoPatientAgent();
            // Only one callback pair is kept per request kind, and passing null clears the earlier
            // one. A second request before the first answers routes both answers to the newer
            // delegates.
            _activePatientIDRequestSuccessEvent = successDelegate;
            _activePatientIDRequestFailureEvent = failureDelegate;
            // A single field records the last request made. Failure callbacks without a procedure
            // code in PtAgentErrorGenerated are routed by it, so overlapping requests of different
            // kinds can have their errors reported to the wrong delegate.
            _asynchronousRequestType = AsynchronousRequestType.RequestActivePatientID;
            LogToFile("RequestActivePatientID, Before Call");

            if (_PatientAgent.RequestActivePatientID())
            {
                LogToFile("RequestActivePatientID, Succeeded");
                return true;
            }
            else
            {
                LogToFile("RequestActivePatientID, Failed");
                // A false return is turned into a typed exception, so callers see either true or
                // an exception, never false.
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }

        /// <summary>
        /// Request that Hyperspace open the MyEpic or Downtime Workspace's Appointment Desk.
        /// Event handlers should be set to obtain response and errors from this method call.
        /// </summary>
        /// <param name="patientIDOrName">Optional identifier for the new patient to open, otherwise uses the active patient.</param>
        /// <param name="psOptions">Optional patient search type.</param>
        /// <param name="preferredSpokenLanguage">Optional preferred spoken language lookup string, i.e. "English-USA (819)".</param>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestOpenApptDesk(string patientIDOrName = "",
                                        PatientSearchOptions psOptions = PatientSearchOptions.Local,
                                        string preferredSpokenLanguage = "",
                                        OpenApptDeskResponseSuccessDelegate successDelegate = null,
                                        OpenApptDeskResponseFailureDelegate failureDelegate = null)
        {
            LogToFile("RequestOpenApptDesk, Start");
            ThrowErrorIfNoPatientAgent();
            _openApptDeskRequestSuccessEvent = successDelegate;
            _openApptDeskRequestFailureEvent = failureDelegate;
            _asynchronousRequestType = AsynchronousRequestType.RequestOpenApptDesk;
            LogToFile("RequestOpenApptDesk, Before Call");

            // The search option enum is sent as its integer value.
            if (_PatientAgent.RequestOpenApptDesk(patientIDOrName, (int)psOptions, preferredSpokenLanguage))
            {
                LogToFile("RequestOpenApptDesk, Succeeded");
                return true;
            }
            else
            {
                LogToFile("RequestOpenApptDesk, Failed");
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }


        /// <summary>
        /// Request Hyperspace to launch a specific Epic MPage, patient activity, or workspace.
        /// Event handlers should be set to obtain response and errors from this method call.
        /// </summary>
        /// <param name="descriptor">Descriptor of activity or workspace to launch.</param>
        /// <param name="patientIDOrName">Optional identifier for the new patient to open.</param>
        /// <param name="psOptions">Optional patient search type for the new patient.</param>
        /// <param name="preferredSpokenLanguage">Optional preferred spoken language lookup string, i.e. "English-USA (819)".</param>
        /// <param name="additionalData">Optional additional data to include as part of the launch.</param>
        /// <param name="launchOptions">Optional bit for which component Hyperspace will take action upon.</param>
        /// <param name="runParameters">Features to run the launched activity with.</param>
        /// <param name="activityCaption">If set, this will be the caption of the activity displayed in the tracker space.</param>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestLaunchActivity(string descriptor,
                                          string patientIDOrName = "",
                                          PatientSearchOptions psOptions = PatientSearchOptions.Local,
                                          string preferredSpokenLanguage = "",
                                          Dictionary<string, string> additionalData = null,
                                          int launchOptions = 0,
                                          string runParameters = "",
                                          string activityCaption = "",
                                          LaunchActivityResponseSuccessDelegate successDelegate = null,
                                          LaunchActivityResponseFailureDelegate failureDelegate = null)
        {
            LogToFile("Launch Activity for " + descriptor + ", Start");
            ThrowErrorIfNoPatientAgent();
            _launchActivityRequestSuccessEvent = successDelegate;
            _launchActivityRequestFailureEvent = failureDelegate;
            _asynchronousRequestType = AsynchronousRequestType.RequestLaunchActivity;
            string extraData = "";
            string resultData = "";
            LogToFile("Launch Activity for " + descriptor + ", Before Adding Extra Data");

            if (additionalData != null)
            {
                string keyValue = "";
                string separator1 = Convert.ToChar(5).ToString();
                string separator2 = Convert.ToChar(6).ToString();

                // Order follows Dictionary enumeration. Null or empty dictionaries send an empty
                // string.
                foreach (var key in additionalData.Keys)
                {
                    keyValue = additionalData[key];
                    extraData += key + separator1 + keyValue + separator2;
                }
            }

            LogToFile("Launch Activity for " + descriptor + ", Before VB6 call");

            // resultData is passed by reference, so the agent can return failure text in it.
            if (_PatientAgent.RequestLaunchActivity(descriptor, patientIDOrName, (int)psOptions, preferredSpokenLanguage, extraData, launchOptions, runParameters, activityCaption, "", ref resultData))
            {
                LogToFile("Launch Activity for " + descriptor + ", After VB6, success");
                return true;
            }
            else
            {
                LogToFile("Launch Activity for " + descriptor + ", After VB6, failure: " + resultData);

                // When the agent returned text, that text becomes the exception message, paired
                // with LastError. Otherwise the agent's own last error description is used.
                if (!string.IsNullOrEmpty(resultData))
                {
                    ThrowErrorFromPatientAgentErrorCode(_PatientAgent.LastError, resultData);
                }
                else
                {
                    ThrowErrorFromPatientAgentErrorCode();
                }

                return false;
            }
        }

        /// <summary>
        /// Request the active Hyperspace patient's basic information.
        /// Event handlers should be set to obtain response and errors from this method call.
        /// </summary>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestActivePatientInfo(ActivePatientInfoResponseSuccessDelegate successDelegate = null,
                                             ActivePatientInfoResponseFailureDelegate failureDelegate = null)
        {
            LogToFile("RequestActivePatientInfo, Start");
            ThrowErrorIfNoPatientAgent();
            _activePatientInfoRequestSuccessEvent = successDelegate;
            _activePatientInfoRequestFailureEvent = failureDelegate;
            _asynchronousRequestType = AsynchronousRequestType.RequestActivePatientInfo;
            LogToFile("RequestActivePatientInfo, Before VB6 Call");

            if (_PatientAgent.RequestActivePatientInfo())
            {
                LogToFile("RequestActivePatientInfo, Succeeded");
                return true;
            }
            else
            {
                LogToFile("RequestActivePatientInfo, Failed");
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }

        /// <summary>
        /// Request the active patient's possible identity types.
        /// Event handlers should be set to obtain response and errors from this method call.
        /// </summary>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestIdentityTypePairs(IdentityPairsResponseSuccessDelegate successDelegate = null,
                                             IdentityPairsResponseFailureDelegate failureDelegate = null)
        {
            LogToFile("RequestIdentityTypePairs, Start");
            ThrowErrorIfNoPatientAgent();
            _identityPairsRequestSuccessEvent = successDelegate;
            _identityPairsRequestFailureEvent = failureDelegate;
            _asynchronousRequestType = AsynchronousRequestType.RequestIdentityTypePairs;
            LogToFile("RequestIdentityTypePairs, Before VB6 Call");

            if (_PatientAgent.RequestIdentityTypePairs())
            {
                LogToFile("RequestIdentityTypePairs, Succeeded");
                return true;
            }
            else
            {
                LogToFile("RequestIdentityTypePairs, Failed");
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }

        /// <summary>
        /// Request the patient's Contact Serial Number.
        /// Event handlers should be set to obtain response and errors from this method call.
        /// </summary>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestContactSerialNumber(ContactSerialNumberResponseSuccessDelegate successDelegate = null,
                                               ContactSerialNumberResponseFailureDelegate failureDelegate = null)
        {
            LogToFile("RequestContactSerialNumber, Start");
            ThrowErrorIfNoPatientAgent();
            _CSNRequestSuccessEvent = successDelegate;
            _CSNRequestFailureEvent = failureDelegate;
            _asynchronousRequestType = AsynchronousRequestType.RequestContactSerialNumber;
            LogToFile("RequestContactSerialNumber, Before VB6 Call");

            if (_PatientAgent.RequestContactSerialNumber())
            {
                LogToFile("RequestContactSerialNumber, Succeeded");
                return true;
            }
            else
            {
                LogToFile("RequestContactSerialNumber, Failed");
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }

        /// <summary>
        /// Request that Hyperspace execute a Preset RPC
        /// </summary>
        /// <param name="mnemonic">The RPC mnemonic to run.</param>
        /// <param name="argList">The string of arguments, comma-separated; encapsulate pass-by-reference variables in {Brackets}</param>
        /// <param name="successDelegate">Delegate called on success.</param>
        /// <param name="failureDelegate">Delegate called on failure.</param>
        public bool RequestPresetRPC(string mnemonic,
                                     string argList = "",
                                     PresetRPCResponseSuccessDelegate successDelegate = null,
                                     PresetRPCResponseFailureDelegate failureDelegate = null)
        {
            // The mnemonic is written to the log file, but argList is not.
            LogToFile("RequestPresetRPC, Start, " + mnemonic);
            ThrowErrorIfNoPatientAgent();
            _presetRPCRequestSuccessEvent = successDelegate;
            _presetRPCRequestFailureEvent = failureDelegate;
            _asynchronousRequestType = AsynchronousRequestType.RequestPresetRPC;
            LogToFile("RequestPresetRPC, Before VB6 Call");

            if (_PatientAgent.RequestPresetRPC(mnemonic, argList))
            {
                LogToFile("RequestPresetRPC, Succeeded");
                return true;
            }
            else
            {
                LogToFile("RequestPresetRPC, Failed");
                ThrowErrorFromPatientAgentErrorCode();
                return false;
            }
        }

        /// <summary>
        ///     When you are done with the Patient Agent (i.e. your controls are unloading), call this to clean up object and threads, especially
        ///     if you will be calling the initialize method again to reset the Patient Agent.  In most cases you will not need
        ///     to call this when exiting your application.
        /// </summary>
        public void Terminate()
        {
            // The log line is written before the agent check, so it still appears when no agent
            // exists.
            LogToFile("Terminate");

            if (_PatientAgent == null)
                return;

            // Logging is closed first, so nothing from the agent shutdown calls is written to the
            // file. AgentTerminate undoes AgentInitialize, and Terminate undoes the
            // construction-time Initialize. _PatientAgent stays set, so Initialize can be called
            // again.
            DisposeFileLogging();
            _PatientAgent.AgentTerminate();
            _PatientAgent.Terminate();
        }
        #endregion

        #region Callback Event Sinks

        #region Callback Events to Delegates

        /// <summary>
        /// Callbacks from the COM agent through IEDPtAgentEvents. They are public for the interface
        /// but hidden from IntelliSense. Each one forwards to the matching delegate only if one is
        /// set.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentActivePatientIDResponse(string PatientExternalID)
        {
            _activePatientIDRequestSuccessEvent?.Invoke(this, PatientExternalID);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentActivePatientInfoResponse(string Data)
        {
            _activePatientInfoRequestSuccessEvent?.Invoke(this, Data);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentApplicationActivated(string AppIdentifier)
        {
            _applicationActivated?.Invoke(this, AppIdentifier);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentApplicationUnloaded()
        {
            _applicationUnloaded?.Invoke(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentContactSerialNumberObtained(string Result)
        {
            _CSNRequestSuccessEvent?.Invoke(this, Result);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentErrorGenerated(int ErrorNumber, string ErrorDescription)
        {
            // Codes of 1000 or more pack the procedure as code*1000+error. For example 2005 gives
            // procedure 2 (launch activity) and error 5. This overrides the last recorded request
            // so the error reaches the right failure delegate.
            if (ErrorNumber >= 1000)
            {
                int ProcedureLastError = ErrorNumber % 1000;
                int ProcedureCode = (ErrorNumber - ProcedureLastError) / 1000;
                ErrorNumber = ProcedureLastError;

                // Procedure codes outside 1 to 6 leave the recorded request type unchanged. Active
                // patient ID has no code here, so it is reached only through the recorded type.
                switch (ProcedureCode)
                {
                    case 1:
                        _asynchronousRequestType = AsynchronousRequestType.RequestOpenApptDesk;
                        break;
                    case 2:
                        _asynchronousRequestType = AsynchronousRequestType.RequestLaunchActivity;
                        break;
                    case 3:
                        _asynchronousRequestType = AsynchronousRequestType.RequestActivePatientInfo;
                        break;
                    case 4:
                        _asynchronousRequestType = AsynchronousRequestType.RequestPresetRPC;
                        break;
                    case 5:
                        _asynchronousRequestType = AsynchronousRequestType.RequestContactSerialNumber;
                        break;
                    case 6:
                        _asynchronousRequestType = AsynchronousRequestType.RequestIdentityTypePairs;
                        break;
                }
            }

            // Only the remainder below 1000 is cast to the error enum. Numbers with no enum member
            // pass through as raw values.
            var errorCode = (PatientAgentErrorCode)ErrorNumber;

            switch (_asynchronousRequestType)
            {
                case AsynchronousRequestType.RequestActivePatientID:
                    _activePatientIDRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
                case AsynchronousRequestType.RequestActivePatientInfo:
                    _activePatientInfoRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
                case AsynchronousRequestType.RequestContactSerialNumber:
                    _CSNRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
                case AsynchronousRequestType.RequestIdentityTypePairs:
                    _identityPairsRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
                case AsynchronousRequestType.RequestLaunchActivity:
                    _launchActivityRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
                case AsynchronousRequestType.RequestOpenApptDesk:
                    _openApptDeskRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
                case AsynchronousRequestType.RequestPresetRPC:
                    _presetRPCRequestFailureEvent?.Invoke(this, errorCode, ErrorDescription);
                    break;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentIdentityPairsObtained(string Result)
        {
            _identityPairsRequestSuccessEvent?.Invoke(this, Result);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentLaunchActivityResponse(bool Succeeded)
        {
            // The Succeeded flag is not checked. The success delegate fires whenever this callback
            // arrives.
            _launchActivityRequestSuccessEvent?.Invoke(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentLoggedOut()
        {
            _loggedOut?.Invoke(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentOpenApptDeskResponse(bool Succeeded)
        {
            // As with launch activity, Succeeded is ignored here.
            _openApptDeskRequestSuccessEvent?.Invoke(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentPatientRecordClosed(string PatientExternalID, string UserID, string DeploymentDescriptor)
        {
            _patientRecordClosed?.Invoke(this, PatientExternalID, UserID, DeploymentDescriptor);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentPatientRecordOpened(string PatientExternalID, string UserID, string DeploymentDescriptor)
        {
            _patientRecordOpened?.Invoke(this, PatientExternalID, UserID, DeploymentDescriptor);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentPresetRPCResponse(string Result)
        {
            _presetRPCRequestSuccessEvent?.Invoke(this, Result);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentSecured(string UserID)
        {
            _secured?.Invoke(this, UserID);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentUserUpdated(string NewUserID)
        {
            _userUpdated?.Invoke(this, NewUserID);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PtAgentWorkspaceChanged(string PatientExternalID,
                                            string UserID,
                                            string DeploymentDescriptor,
                                            string WorkspaceKind,
                                            string WorkspaceName)
        {
            _workspaceChanged?.Invoke(this, PatientExternalID, UserID, DeploymentDescriptor, WorkspaceKind, WorkspaceName);
        }

        #endregion

        #endregion

        #region IDisposable Support

        private bool disposedValue;

        /// <summary>
        /// Runs only once. Only the agent's Terminate is called here, without AgentTerminate, and
        /// the reference is dropped even when disposing is false. The file log is closed last.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    if(_PatientAgent != null)
                    {
                        _PatientAgent.Terminate();
                    }
                }

                this._PatientAgent = null;
                this.disposedValue = true;
                DisposeFileLogging();
            }
        }

        /// <summary>
        /// No finalizer is declared, so this runs only when a caller disposes the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        ///  Log a feature usage analytics event through the agent. If the agent is not available or Hyperspace
        ///  has not loaded yet, the event is counted and logged once initialization succeeds.
        /// </summary>
        /// <param name="metric">The event value that will be logged</param>
        private void LogFeatureUse(FeatureTrackingMetric metric)
        {
            // The analytics event is counted instead of sent until an agent exists and Hyperspace
            // reports it is loaded. The counts are replayed by a successful Initialize.
            if (_PatientAgent == null || !_PatientAgent.ApplicationLoaded)
            {
                // Each metric adds one to its count. Adding the same handler three times before
                // loading records 3.
                unloggedFeatures.AddOrUpdate(metric, 1, (featureMetric, count) => count + 1);

                return;
            }

            _PatientAgent.ExecuteFunction(
                functionName: "LogFeatureUse",
                argList: metric.ToString("D")
                );
        }

        /// <summary>
        /// A concurrent dictionary is used because event accessors run under different locks and
        /// can update counts at the same time.
        /// </summary>
        private ConcurrentDictionary<FeatureTrackingMetric, int> unloggedFeatures
            = new ConcurrentDictionary<FeatureTrackingMetric, int>();

        #endregion
    }
}
