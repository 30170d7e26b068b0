using System;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Collections.Generic;
using DorroRio.APISupport;
using DorroRio.EDManager.Exceptions;

namespace DorroRio.EDManager
{
    /// <summary>
    /// Provides Hyperspace login and desktop management functionality for an EDManager integration
    /// </summary>
    public partial class EDManager : EDManagerInterface.IEDManagerEvents, EDManagerInterface._IEDManagerEvents, IDisposable
    {
        // constant for general API calls
        private const string EDManagerWrapperProgID = "EDManagerWrapper{0}.EDManager";

        // track when an object, if ever, has been disposed
        private bool disposedValue;
        /// <summary>
        /// Separates a key from its value when LaunchActivity flattens additionalData into one
        /// string. It is built from a single char, so the field holds a one-character string. Any
        /// key or value that itself contains this character or the entry separator can no longer be
        /// split back at the intended places.
        /// </summary>
        static readonly string COMMENT_CATEGORY_SEPARATOR = (char)5 + "";
        /// <summary>
        /// Ends every key/value entry, including the last one. So two entries come out as key1,
        /// separator, value1, terminator, key2, separator, value2, terminator, with no extra
        /// trailing marker.
        /// </summary>
        static readonly string COMMENT_ENTRY_SEPARATOR = (char)6 + "";

        // provides access to API functionality through an outside DLL
        private EDManagerInterface.IEDManagerFunctions _EDManager;

        // name of the component using this integration
        private string _componentIdentifier = "";

        // constructor creates the reference to the API EDManager and reports unexpected failures to the user
        /// <summary>
        /// Creates an object implementing Hyperspace login and desktop management functionality for an EDManager integration
        /// </summary>
        /// <param name="componentName">Name of the component (i.e. "MyComponentName", "My Component with Spaces"). Cannot contain commas or quotes.</param>
        public EDManager(string componentName)
        {
            // If CreateEDManager throws, the caller never receives this instance. The finalizer
            // can still run on it, and Dispose(false) only clears the reference, so a null
            // _EDManager there is expected.
            _componentIdentifier = componentName;
            CreateEDManager();
        }

        // destructor disconnects from EDManager and releases resources
        ~EDManager()
        {
            // Do not change this code. Put clean-up code in 'Dispose(bool disposing)' method
            Dispose(disposing: false);
        }

        /// <summary>
        /// Connects the Hyperspace API to a new version-appropriate instance
        /// </summary>
        /// <remarks>Wraps logic around connecting</remarks>
        private void CreateEDManager()
        {
            // A running session is asked first, so an open client decides which wrapper version is
            // used. The registry is only a fallback for when no session reports a version.
            string version = VersionSelectionHelper.ObtainVersionFromOpenSessions(AppType.EDManager);
            // Null, empty and whitespace-only results all count as no answer and send the lookup
            // on to the registry.
            if (string.IsNullOrWhiteSpace(version))
            {
                version = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.EDManager);
            }

            // The version is substituted into the ProgID pattern, so a version V gives
            // "EDManagerWrapperV.EDManager". GetTypeFromProgID returns null rather than throwing
            // when nothing is registered under that name, which the else branch reports.
            Type EDMType = Type.GetTypeFromProgID(string.Format(EDManagerWrapperProgID, version));
            if (EDMType != null)
            {
                // "as" gives null instead of throwing when the created COM object does not
                // implement IEDManagerFunctions. The else branch below turns that case into
                // EDManagerInitializeFailedException.
                _EDManager = System.Activator.CreateInstance(EDMType) as EDManagerInterface.IEDManagerFunctions;
                if (_EDManager != null)
                {
                    // Initialize receives this instance, which implements the event interfaces.
                    // Client callbacks therefore arrive on the EDManager* sink methods of this
                    // object.
                    if (false == _EDManager.Initialize(this))
                    {
                        // Cleared before throwing, so the field never keeps an object whose
                        // Initialize returned false. Every later public call then fails in
                        // ThrowErrorIfNoEDManager.
                        _EDManager = null;
                        throw new EDManagerInitializeFailedException($"Initialization of {EDMType?.ToString()} has failed unexpectedly.");
                    }
                }
                else
                {
                    throw new EDManagerInitializeFailedException($"Type casting of {EDMType?.ToString()} has failed unexpectedly.");
                }
            }
            else
            {
                // The message repeats the formatted ProgID, so the exact name that failed to
                // resolve can be read from the exception.
                throw new EDManagerInitializeFailedException($"Could not find component {string.Format(EDManagerWrapperProgID, version)}. It is possible this is not a supported version of Hyperspace for C# EDManager integrations.");
            }
        }
        
        /// <summary>
        /// Checks to make sure it is possible to communicate with Hyperspace
        /// </summary>
        private void ThrowErrorIfNoEDManager()
        {
            // Guard at the top of every public call. After Dispose, or after a failed Initialize,
            // the field is null, and calls throw EDManagerInitializeFailedException rather than a
            // NullReferenceException.
            if (_EDManager == null)
            {
                throw new EDManagerInitializeFailedException("No EDManager could be created on this system.");
            }
        }

        /// <summary>
        /// Throws the appropriate login error based on the contents of the error code and error message returned by EDManager
        /// </summary>
        /// <param name="errorCode">Integer error code from EDManager</param>
        /// <param name="errorMessage">EDManager text with details about the error</param>
        /// <exception cref="EDManagerLoginException">Login has failed.</exception>
        /// <exception cref="EDManagerLoginHyperspaceNotLockedException">Login failed because the Hyperspace workstation is not properly locked.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenBaseLoginException">Login failed because an invalid login screen is showing on the Hyperspace workstation.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotLoginContextException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotUserJobException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidCategoryException">Login information entered is not a valid department, region, or other category.</exception>
        /// <exception cref="EDManagerLoginInvalidMnemonicException">Login failed because the mnemonic is mapped to an incorrect screen region.</exception>
        /// <exception cref="EDManagerLoginInvalidRecordException">Login failed because the record requested is not valid.</exception>
        /// <exception cref="EDManagerLoginInvalidUserJobException">Login information entered is not a valid user job.</exception>
        /// <exception cref="EDManagerLoginMissingLoginContextException">Login information provided does not specify every screen in the login context.</exception>
        /// <exception cref="EDManagerLoginMissingUserJobException">Login information does not contain a user job.</exception>
        private void ThrowErrorFromEDManagerLoginErrorCode(int errorCode, string errorMessage)
        {
            // Every path throws, including Success (0) and codes this enum does not define. Call
            // it only after the API has reported failure, because nothing here returns normally.
            switch (errorCode)
            {
                // Each code is compared after an int cast of LoginActionErrorCode. Renumbering
                // that enum changes which exception a given client code produces.
                case (int)LoginActionErrorCode.HyperspaceNotLocked:
                    throw new EDManagerLoginHyperspaceNotLockedException(errorMessage);
                case (int)LoginActionErrorCode.InvalidScreenBaseLogin:
                    throw new EDManagerLoginInvalidScreenBaseLoginException(errorMessage);
                case (int)LoginActionErrorCode.InvalidScreenNotLoginContext:
                    throw new EDManagerLoginInvalidScreenNotLoginContextException(errorMessage);
                case (int)LoginActionErrorCode.InvalidScreenNotUserJob:
                    throw new EDManagerLoginInvalidScreenNotUserJobException(errorMessage);
                case (int)LoginActionErrorCode.InvalidValueCategory:
                    throw new EDManagerLoginInvalidCategoryException(errorMessage);
                case (int)LoginActionErrorCode.InvalidValueMnemonic:
                    throw new EDManagerLoginInvalidMnemonicException(errorMessage);
                case (int)LoginActionErrorCode.InvalidValueRecord:
                    throw new EDManagerLoginInvalidRecordException(errorMessage);
                case (int)LoginActionErrorCode.InvalidValueUserJob:
                    throw new EDManagerLoginInvalidUserJobException(errorMessage);
                case (int)LoginActionErrorCode.MissingValueLoginContext:
                    throw new EDManagerLoginMissingLoginContextException(errorMessage);
                case (int)LoginActionErrorCode.MissingValueUserJob:
                    throw new EDManagerLoginMissingUserJobException(errorMessage);
                // Reached for 0, for negative codes and for any number above the highest defined
                // code. All of them map to the general EDManagerLoginException carrying the
                // client's message.
                default:
                    throw new EDManagerLoginException(errorMessage);
            }
        }

        #region Public functions

        #region Login

        /// <summary>
        /// If Hyperspace's login screen is present and focused, the screen to which it is set or null
        /// </summary>
        /// <returns>Screen type or null</returns>
        public LoginScreenType LoginScreenActive()
        {
            ThrowErrorIfNoEDManager();
            // The raw integer is cast without any range check. A value the client returns that
            // LoginScreenType does not define still comes back typed as that enum.
            return (LoginScreenType)_EDManager.LoginScreenActive;
        }

        /// <summary>
        /// If there is a device set that that can indicate the employee's presence at the workstation, true, otherwise false
        /// </summary>
        /// <remarks>This function can be used to determine whether the user is present. This can allow a developer to take additional security precautions or design logic around when the user is absent.</remarks>
        /// <returns>Boolean value corresponding to device status</returns>
        public bool LoginDevicePresent()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.LoginDevicePresent;
        }

        /// <summary>
        /// Use the login screen to set a login context screen to the value you specify. If the change succeeds, further login is allowed. If this function, or any function in this class, throws an exception, the login screen is rolled back to its state before the first call to a function that interacts with it, and login must continue manually. 
        /// </summary>
        /// <param name="mnemonic">Mnemonic of the login context screen</param>
        /// <param name="value">A 'code' or 'description', or 'record'</param>
        /// <returns>True upon success</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        /// <exception cref="EDManagerLoginException">Login has failed.</exception>
        /// <exception cref="EDManagerLoginHyperspaceNotLockedException">Login failed because the Hyperspace workstation is not properly locked.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenBaseLoginException">Login failed because an invalid login screen is showing on the Hyperspace workstation.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotLoginContextException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotUserJobException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidCategoryException">Login information entered is not a valid department, region, or other category.</exception>
        /// <exception cref="EDManagerLoginInvalidMnemonicException">Login failed because the mnemonic is mapped to an incorrect screen region.</exception>
        /// <exception cref="EDManagerLoginInvalidRecordException">Login failed because the record requested is not valid.</exception>
        /// <exception cref="EDManagerLoginInvalidUserJobException">Login information entered is not a valid user job.</exception>
        /// <exception cref="EDManagerLoginMissingLoginContextException">Login information provided does not specify every screen in the login context.</exception>
        /// <exception cref="EDManagerLoginMissingUserJobException">Login information does not contain a user job.</exception>
        public bool SetLoginContextScreenValue(string mnemonic, string value)
        {
            // errorCode and errorMessage are only filled in by the API on failure. Starting at 0
            // and empty means a failure without details still maps to EDManagerLoginException
            // through the default case.
            int errorCode = 0;
            string errorMessage = "";

            ThrowErrorIfNoEDManager();

            // True returns at once. On false the code becomes a typed exception, so callers in
            // practice see either true or an exception, never false.
            if (_EDManager.SetLoginContextScreenValue(mnemonic, value, ref errorCode, ref errorMessage))
            {
                return true;
            }
            // else error occurred
            ThrowErrorFromEDManagerLoginErrorCode(errorCode, errorMessage);

            // default case, shouldn't ever get here since ThrowErrorFromEDManagerLoginErrorCode should throw for a non-zero error code
            return false;
        }

        /// <summary>
        /// Use the login screen to set a user job screen to the value you specify. If the change succeeds, further login is allowed. If this function, or any function in this class, throws an exception, the login screen is rolled back to its state before the first call to a function that interacts with it, and login must continue manually.
        /// </summary>
        /// <param name="jobValue">A 'code', 'description' , or 'record' that identifies the user job</param>
        /// <returns>True on success</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        /// <exception cref="EDManagerLoginException">Login has failed.</exception>
        /// <exception cref="EDManagerLoginHyperspaceNotLockedException">Login failed because the Hyperspace workstation is not properly locked.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenBaseLoginException">Login failed because an invalid login screen is showing on the Hyperspace workstation.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotLoginContextException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotUserJobException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidCategoryException">Login information entered is not a valid department, region, or other category.</exception>
        /// <exception cref="EDManagerLoginInvalidMnemonicException">Login failed because the mnemonic is mapped to an incorrect screen region.</exception>
        /// <exception cref="EDManagerLoginInvalidRecordException">Login failed because the record requested is not valid.</exception>
        /// <exception cref="EDManagerLoginInvalidUserJobException">Login information entered is not a valid user job.</exception>
        /// <exception cref="EDManagerLoginMissingLoginContextException">Login information provided does not specify every screen in the login context.</exception>
        /// <exception cref="EDManagerLoginMissingUserJobException">Login information does not contain a user job.</exception>
        public bool SetUserJobScreenValue(string jobValue)
        {
            int errorCode = 0;
            string errorMessage = "";

            ThrowErrorIfNoEDManager();

            // Same contract as SetLoginContextScreenValue: true on success, otherwise one of the
            // login exceptions chosen by errorCode.
            if (_EDManager.SetUserJobScreenValue(jobValue, ref errorCode, ref errorMessage))
            {
                return true;
            }
            // else error occurred
            ThrowErrorFromEDManagerLoginErrorCode(errorCode, errorMessage);

            // default case, shouldn't ever get here since ThrowErrorFromEDManagerLoginErrorCode should throw for a non-zero error code
            return false;
        }

        /// <summary>
        /// Use the login screen to cancel out of a login context screen or a user job screen
        /// </summary>
        /// <returns>True on success</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        /// <exception cref="EDManagerLoginException">Login has failed.</exception>
        /// <exception cref="EDManagerLoginHyperspaceNotLockedException">Login failed because the Hyperspace workstation is not properly locked.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenBaseLoginException">Login failed because an invalid login screen is showing on the Hyperspace workstation.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotLoginContextException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotUserJobException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidCategoryException">Login information entered is not a valid department, region, or other category.</exception>
        /// <exception cref="EDManagerLoginInvalidMnemonicException">Login failed because the mnemonic is mapped to an incorrect screen region.</exception>
        /// <exception cref="EDManagerLoginInvalidRecordException">Login failed because the record requested is not valid.</exception>
        /// <exception cref="EDManagerLoginInvalidUserJobException">Login information entered is not a valid user job.</exception>
        /// <exception cref="EDManagerLoginMissingLoginContextException">Login information provided does not specify every screen in the login context.</exception>
        /// <exception cref="EDManagerLoginMissingUserJobException">Login information does not contain a user job.</exception>
        public bool CancelToBaseLoginScreen()
        {
            int errorCode = 0;
            string errorMessage = "";

            ThrowErrorIfNoEDManager();

            // Same contract as the other login screen calls: true or a login exception.
            if (_EDManager.CancelToBaseLoginScreen(ref errorCode, ref errorMessage))
            {
                return true;
            }
            // else error occurred
            ThrowErrorFromEDManagerLoginErrorCode(errorCode, errorMessage);

            // default case, shouldn't ever get here since ThrowErrorFromEDManagerLoginErrorCode should throw for a non-zero error code
            return false;
        }

        /// <returns>True on success</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        /// <exception cref="EDManagerLoginException">Login has failed.</exception>
        /// <exception cref="EDManagerLoginHyperspaceNotLockedException">Login failed because the Hyperspace workstation is not properly locked.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenBaseLoginException">Login failed because an invalid login screen is showing on the Hyperspace workstation.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotLoginContextException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidScreenNotUserJobException">Login failed because an invalid screen is showing on the Hyperspace workstation while another screen was expected.</exception>
        /// <exception cref="EDManagerLoginInvalidCategoryException">Login information entered is not a valid department, region, or other category.</exception>
        /// <exception cref="EDManagerLoginInvalidMnemonicException">Login failed because the mnemonic is mapped to an incorrect screen region.</exception>
        /// <exception cref="EDManagerLoginInvalidRecordException">Login failed because the record requested is not valid.</exception>
        /// <exception cref="EDManagerLoginInvalidUserJobException">Login information entered is not a valid user job.</exception>
        /// <exception cref="EDManagerLoginMissingLoginContextException">Login information provided does not specify every screen in the login context.</exception>
        /// <exception cref="EDManagerLoginMissingUserJobException">Login information does not contain a user job.</exception>
        public bool AcceptCurrentSecondaryLoginScreen()
        {
            int errorCode = 0;
            string errorMessage = "";

            ThrowErrorIfNoEDManager();

            // Same contract as the other login screen calls: true or a login exception.
            if (_EDManager.AcceptCurrentSecondaryLoginScreen(ref errorCode, ref errorMessage))
            {
                return true;
            }
            // else error occurred
            ThrowErrorFromEDManagerLoginErrorCode(errorCode, errorMessage);

            // default case, shouldn't ever get here since ThrowErrorFromEDManagerLoginErrorCode should throw for a non-zero error code
            return false;
        }

        #endregion Login

        #region Hyperspace Status and Control

        /// <summary>
        /// Checks the state of the Hyperspace workstation the EDManager is connected to
        /// </summary>
        /// <returns>Integer value corresponding to the Hyperspace session state</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public int State() 
        {
            ThrowErrorIfNoEDManager();
            // Returned as the client's raw integer. No enum mapping is applied here, unlike
            // LockdownType and LoginScreenActive.
            return _EDManager.State;
        }

        /// <summary>
        /// Checks against Hyperspace to determine whether a patient record is opened, an end user has logged in, and Hyperspace has loaded (a prerequisite for communicating with Hyperpace)
        /// </summary>
        /// <returns>True if Hyperspace is loaded (covers login level if returns true) regardless of whether a patient is loaded in Chart Review, otherwise false</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool Loaded()
        {
            ThrowErrorIfNoEDManager();
            // LogFeatureUse also calls this method. So every event subscription asks the client
            // for its loaded state, and it throws here when no EDManager exists.
            return _EDManager[""];
        }

        /// <summary>
        /// Checks whether Hyperspace was launched interactively
        /// </summary>
        /// <returns>False if Hyperspace is not loaded. True if Hyperspace is loaded and was launched interactively (normally). False if Hyperspace process was started in a non-interactive state.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool LaunchedInteractively()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.LaunchedInteractively;
        }

        /// <summary>
        /// Gets the version of Hyperspace to which EDManager is currently connected.
        /// </summary>
        /// <remarks>Changes in the version string indicate that a new Hyperspace session has been opened on the workstation.</remarks>
        /// <returns>Version string in the format ##.#.#.00.###.#</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public string Version()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.Version;
        }

        /// <summary>
        /// Checks the whether the Hyperspace workstation is showing on the screen or is hidden
        /// </summary>
        /// <returns>True if visible. False if hidden.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool Visible()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.Visible;
        }

        /// <summary>
        /// Identifies the current lockdown status of the Hyperspace workstation, if it is locked.
        /// </summary>
        /// <returns>Lockdown type</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public LockdownType LockdownType()
        {
            ThrowErrorIfNoEDManager();
            // Cast without a range check, like LoginScreenActive. An undefined value is passed on
            // as a LockdownType.
            return (LockdownType)_EDManager.LockdownType;
        }

        /// <summary>
        /// Gets the Hyperspace ID of the patient record that is open in Chart Review
        /// </summary>
        /// <returns>Identity string containing either an EPI or External ID with a prefix and a colon. Begins with the identity type (EPI or XID), a colon (:), a prefix (either *SO* or *SMRTDTA*), and the value of the ID. Example: EPI:*SO*223606.</returns>
        /// <remarks>
        /// Function designed for EDManager automated testing tools.
        /// Usage of function outside of automated tools is discouraged and can lead to support complications. 
        /// </remarks>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public string ActivePatientID()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.ActivePatientID;
        }

        #endregion Hyperspace Status and Control

        #region Serenade Conduct

        /// <summary>
        /// Opens Hyperspace, optionally connecting to a specified patient. This call will cause EDManager invoke RunSucceeded or Error event after the activity is successfully launched, or fails.
        /// </summary>
        /// <param name="descriptor">The mnemonic or activity ID used to configure the activity to run.<br/>
        /// Tip: Use mnemonics whenever possible because they are easier to manage. <br/>
        /// To find the mnemonic, open the Activity editor from the Conduct Settings in Hyperspace and select the activity in the tree. Select "Edit" in the dropdown menu in the top right.<br/>
        /// To obtain the activity ID, open Hyperspace and open the activity to run. Type 98765 in any of the text boxes on the user interface.<br/>
        /// Find the affected patient's record and select OK. The activity ID will display on the Activity ID field in the Note tab.</param>
        /// <param name="launchResult">Contains the integer activity launch result.</param>
        /// <param name="patientIDOrName">The ID (EPI, XID, or Medical Record Number (MRN)) or name (last name, first name)of the patient with whom to connect <br/> Format: The patient ID value, preceded by its context (which must be set to EPT for EDManager calls). <br/>The patient's name in the format, for example, Hyperspace, lastname,firstname</param>
        /// <param name="patientSearchOptions">(optional) patientContext. Specifies how Hyperspace scans the database to find the patient with the specified identity. <br/>Numeric Value: 212 lock to one patient - an exception is thrown if exactly one patient is found; 8 the operation can fail if no specified context can be found. If this flag is not set, Hyperspace resorts to login.The specified context with the specified identity must exist. If this flag is set, an exception is thrown and the operation will fail if the specified patient does not exist. <br/>Symbolic constant EPIC_EXFER_LOCK &amp;HD4<br/>Symbolic constant EPIC_EXFER_ERROR_ON_NOT_FOUND &amp;H8</param>
        /// <param name="additionalData">(optional) Contains multiple key-value pairs for data not stored in the Hyperspace database which is made available to the source activity upon its launch. The activity can retrieve the information using {{LINK:SourceActivityContext}} commands.</param>
        /// <param name="launchOptions">(optional) Specifies the launch options. <br/>Symbolic constant EPIC_EXFER_LOCK = &amp;HD4<br/> Symbolic constant EPIC_EXFER_ERROR_ON_NOT_FOUND = &amp;H8</param>
        /// <param name="runParameters">(optional) Specifies the parameters used when opening the source activity in Conduct Settings. This argument is required if the source activity being launched in Conduct Settings is a "Run with parameters" activity.</param>
        /// <param name="activityCaption">(optional) Specifies the source activity type. This argument is required if the patient search option {{LINK:(EPIC_EXFER_LOCK or EPIC_EXFER_ERROR_ON_NOT_FOUND}} is set (see also patientSearchOptions) and if the source activity is PC_Note or WC_Note, in which case the activityCaption should contain the caption of the source activity type in the currently chosen language.</param>
        /// <returns>True if launch is successful. False if launch fails and InitiateActivityError event is raised (most likely if paramaters are incorrect or activity fails to run).</returns>
        /// <remarks>
        /// Examples:
        /// >sObject.LaunchActivity "1101"
        /// >
        /// >Description
        /// >-----------
        /// >This call starts the activity to look up patient information using its numeric activity ID.
        /// >
        /// >Example
        /// >-------
        /// >sObject.LaunchActivity "ED_StartStop", "196", &H30
        /// >
        /// >Description
        /// >-----------
        /// >This call starts the Start/Stop Work activity with parameters and options included in the same call.
        /// >
        /// >Example
        /// >-------
        /// >sObject.LaunchActivity "ED_StartStop", "Hyperspace, lastname,firstname", &H3026, "NewGroupPeriod=1&amp;NewGroupFromDateTime=7/31/2008 14:37&amp;NewGroupToDateTime=7/31/2008 14:38"
        /// >
        /// >Description
        /// >-----------
        /// >This call starts the Start/Stop Work activity with the parameters and options included in the same call and parameters.
        /// >
        ///
        /// Notes:
        /// 
        /// s1.<b>Launching by ID or Mnemonic</b> — To reference the source activity by ID, specify the activity ID in the descriptor -- for example sObject.LaunchActivity "1001". To reference the source activity by mnemonic, specify the mnemonic as descriptor. If the target activity is defined in Conduct Settings, reference it by mnemonic -- for example sObject.LaunchActivity "SN_RecordMeasurements"
        /// >
        /// s2.<b>Activity Context in Launch Parameters</b> — When launching an instantiable activity, Hyperspace may require that indicate the instantiable activity whose state to launch by providing the activity context string (caption of the source activity, defined in the Conduct Settings) as part of the parameters string. For example, when launching a Measurement activity via its catalogued context launch point, you must specify both the context and launch point in the parameters:
        /// >
        /// >sObject.LaunchActivity "SN_RecordMeasurements",  "10&amp;XCXL_MeasurementType=LIVE_PREADMIT_MEASUREMENT&amp;XCXL_ContextName=NH_PatSummary"
        /// >
        /// >Validation rules for source activity type and LaunchActivity arguments
        /// >    <list type="bullet">
        /// >    <item>PAT_Search allowed without source activity context</item>
        /// >    <item>PC_Note, WC_Note (and their derivatives) require source activity context and caption always</item>
        /// >    <item>Other instantiable (User or Admin ones defined in Conduct Settings) require source activity context if applicable. Currently activity caption is not allowed</item>
        /// >    <item>Non instantiable activities (defined in Conduct Settings) do not use additionalData or activityCaption</item>
        /// >    </list>
        /// >
        /// s3.Using Patient Record Locking — EDManager supports locking of the patient associated with the source activity to prevent the launched activity from switching to another patient record.
        /// >
        ///To launch an activity while forcing the loading and locking of the source activity patient into the launched activity:
        /// 
        /// >sObject.LaunchActivity "1101", "Hyperspace, lastname,firstname", EPIC_EXFER_LOCK
        /// 
        ///sObject.LaunchActivity "1101", "EPT:12345", EPIC_EXFER_LOCK
        /// 
        ///To set settings in Conduct Settings so the patient record is locked, typically select the "Constrain user to lock to the search criteria for this context" checkbox.
        /// 
        ///s4. Using the RunSucceeded event
        ///------------------------------
        ///The EDManager RunSucceeded event can be used to determine that the patient/source activity has been loaded successfully and is complete.
        ///
        ///s5. Using the InitiateActivityError event
        ///---------------------------------------
        ///This event can be handled to respond to any issues that have occurred opening the source activity.
        ///
        ///Launching an activity by ID, primarily for testing,
        ///
        ///>sObject.LaunchActivity "1101"
        ///
        ///Launching an Activity with Recorded Retrieval parameters and options provided,
        ///
        ///>sObject.LaunchActivity "PAT_Weigh", "Hyperspace, lastname,firstname", &H30
        ///
        ///Launching an Activity with Recorded Retrieval parameters included in the call,
        ///
        ///>sObject.LaunchActivity "ED_StartStop", "Hyperspace, lastname,firstname", EPIC_EXFER_ERROR_ON_NOT_FOUND, "NewGroupPeriod=1&amp;NewGroupFromDateTime=7/31/2008 14:37&amp;NewGroupToDateTime=7/31/2008 14:38"
        /// </remarks>
        public bool LaunchActivity(
            string descriptor,
            out int launchResult,
            string patientIDOrName = "",
            int patientSearchOptions = 0,
            Dictionary<string, string> additionalData = null,
            int launchOptions = 0,
            string runParameters = "",
            string activityCaption = "")
        {
            ThrowErrorIfNoEDManager();
            // Starts empty, so a null dictionary and an empty dictionary both send an empty string
            // rather than null.
            string sAdditionalData = "";
            // launchResult is an out parameter but is passed by ref below. It must hold a definite
            // value before the call, so it is set here.
            launchResult = 0;
            if (additionalData != null)
            {
                string value = "";
                // Entries follow the dictionary's enumeration order, which Dictionary does not
                // guarantee. The receiving side cannot rely on any particular order of keys.
                foreach (string k in additionalData.Keys)
                {
                    value = additionalData[k];
                    // For {"a":"1","b":"2"} this builds a, separator, 1, terminator, b, separator,
                    // 2, terminator. A null value interpolates as nothing, so it yields an empty
                    // value between its separator and terminator.
                    sAdditionalData = $"{sAdditionalData}{k}{COMMENT_CATEGORY_SEPARATOR}{value}{COMMENT_ENTRY_SEPARATOR}";
                }
            }
            // The flattened string goes in place of the dictionary. The bool returned is the
            // success signal, while launchResult carries the client's integer code for the launch.
            return _EDManager.LaunchActivity(
                descriptor,
                patientIDOrName,
                patientSearchOptions,
                sAdditionalData,
                launchOptions,
                runParameters,
                activityCaption,
                ref launchResult);
        }

        #endregion Serenade Conduct

        #region Desktop Management

        #region LoadDesktop
        /// <summary>
        /// Loads Hyperspace. Does not show the Hyperspace workstation, display a connection status dialog, or display a splash screen by default.
        /// </summary>
        /// <param name="commandLine">Command line to pass to Hyperspace when loading</param>
        /// <returns>True if processing has started to load Hyperspace. False if unable to communicate with Hyperspace or processing has failed to start to load Hyperspace.</returns>
        /// <exception cref="EDManagerException">Either the versions of the EDManager and workstation don't match or the Hyperspace instance failed to be created and initialized</exception>
        public bool LoadDesktop(string commandLine)
        {
            int result = 0;
            string resultDescription = "";
            // The result code and description are discarded. Use the overload with out parameters
            // to read why a load did not start.
            return LoadDesktop(commandLine, out result, out resultDescription);
        }

        /// <summary>
        /// Loads Hyperspace in a customizable way.
        /// </summary>
        /// <param name="commandLine">Command line to pass to Hyperspace when loading</param>
        /// <param name="result">Result code</param>
        /// <param name="resultDescription">Result message</param>
        /// <param name="showDesktop">(optional) Causes the Desktop to show when loading is complete. </param>
        /// <param name="suppressLogin">(optional) Suppresses the Automatic Login dialog that normally appears following loading, so control can be immediately returned to the EDManager integration.</param>
        /// <param name="suppressConnectionStatusUI">(optional) Suppresses the Hyperspace Connection Status dialog that normally appears while loading and provides updates on progress loading Hyperspace. </param>
        /// <param name="suppressSplashScreen">(optional) Suppresses the Hyperspace splash screen that normally appears when loading Hyperspace before the system displays the Hyperspace Connection Status dialog.</param>
        /// <param name="suppressErrorDialogs">(optional) Suppresses any error dialogs that would normally appear</param>
        /// <param name="appObjectNameOverride">(optional) Overrides the default serenadeOCX.Desktop object in case multiple objects must be created</param>
        /// <returns>True if processing has started to load Hyperspace. False if unable to communicate with Hyperspace or processing has failed to start to load Hyperspace.</returns>
        /// <exception cref="EDManagerException">Either the versions of the EDManager and workstation don't match or the Hyperspace instance failed to be created and initialized</exception>
        public bool LoadDesktop(string commandLine, out int result, out string resultDescription,
            bool showDesktop = true,
            bool suppressLogin = false,
            bool suppressConnectionStatusUI = false,
            bool suppressSplashScreen = false,
            bool suppressErrorDialogs = false,
            string appObjectNameOverride = "")
        {
            ThrowErrorIfNoEDManager();
            // Both outputs are assigned before the call because they are passed by ref. They also
            // keep these defaults if the call throws.
            result = 0;
            resultDescription = "";
            // Everything inside, including the metric replay, is wrapped by the catch below. Any
            // exception from either part surfaces as EDManagerException with a fixed message.
            try
            {
                bool retVal = 
                    _EDManager.LoadDesktop(commandLine,
                                            ref result,
                                            ref resultDescription,
                                            showDesktop,
                                            suppressLogin,
                                            suppressConnectionStatusUI,
                                            suppressSplashScreen,
                                            suppressErrorDialogs,
                                            appObjectNameOverride);

                // Replays metrics recorded while the client was not loaded. This runs whether
                // retVal is true or false. LogFeatureUse checks Loaded() again, so uses are
                // requeued rather than dropped if the client is still not loaded.
                foreach (FeatureTrackingMetric metric in unloggedFeatures.Keys)
                {
                    int metricCount;
                    // Removing before sending takes each count out exactly once. If another thread
                    // removed the key first, TryRemove fails, metricCount stays 0 and nothing is
                    // sent for it. ConcurrentDictionary allows removal while its keys are being
                    // enumerated.
                    unloggedFeatures.TryRemove(metric, out metricCount);
                    // A stored count of 3 becomes three separate LogFeatureUse calls, one
                    // ExecuteFunction round trip each.
                    for (int i = 0; i < metricCount; i++)
                    {
                        LogFeatureUse(metric);
                    }
                }
            
                return retVal;

            }
            catch (Exception)
            {
                // load failed - likely process terminated due to attempted connection
                throw new EDManagerException("LoadDesktop failed. It is likely that the process terminated in response to attempt to connect to the environment.");
            }
        }

        #endregion LoadDesktop

        #region Desktop Login
        /// <summary>
        /// Logs into Hyperspace using a Hyperspace username and password associated with a user in the initial login context. Processes the initial login context, the user job context, and any contexts between. Displays the User Job dialog if necessary. Control is only returned once Hyperspace is at the fully logged-in state.
        /// </summary>
        /// <param name="userID">The user ID of the Hyperspace user to log in, compared to an EIV user's LOGIN value</param>
        /// <param name="password">The Hyperspace password, compared to an EIV user's RPL_LOGIN value after being hashed with the logon method "H"</param>
        /// <returns>Boolean success</returns>
        public bool Login(string userID, string password)
        {
            int result = 0;
            string resultDescription = "";
            // Uses the longer overload's defaults: no login values, no forced UI choice and
            // AuthenticationMethod.EDManager. It also takes the LoginDelayContextSelection path,
            // because runSynchronous defaults to false.
            return Login(userID, password, out result, out resultDescription);
        }

        /// <summary>
        /// Customizable method of logging into Hyperspace using a Hyperspace username and password.
        /// </summary>
        /// <param name="userID">Format: string. The user ID of the Hyperspace user to log in, compared to an EIV user's LOGIN value</param>
        /// <param name="password">Format: string. The Hyperspace password, compared to an EIV user's RPL_LOGIN value after being hashed with the logon method "H"</param>
        /// <param name="loginResult">Format: integer. The result of the login operation with a value of 0 for success, 1 for Failure, or another defined error code.</param>
        /// <param name="loginResultDescription">Format: string. A description of the result.</param>
        /// <param name="loginValues">(optional) Format: string. Not case sensative. Example: "&lt;mnemonic1&gt;=&lt;screenvalue&gt;; &lt;mnemonic2&gt;=&lt;screenvalue&gt;". Values the developer can use to automatically select items on the initial login context screens (i.e. DEP=COM;PLOC=JACKSON). These values also apply if switching from one user context to another while Hyperspace is running. Such changes only persist for as long as the user is logged in.<br/>
        /// Additionally, the |REGIONEX| mnemonic, allows for multiple concurrent value expressions separated by commas. This can be used to provide login values for Hyperspace regions with multisheet mapped area objects. For example, |REGIONEX|=1-2,17.ID="i10101",3.Text="foo":1.Name="continue-assessment". In this example, sheets 1 and 2 are given valid values that match the regions values, sheet 17 the XML tree from sheet 2 of testPatientPlugin, and sheet 3 the button with caption foo is clicked.<br/>
        /// Not case sensitive. Note that if a value is invalid, it is ignored and login progresses as if the argument was omitted. </param>
        /// <param name="alwaysShowUI">(optional) Defaults to False. If true they login screens show up regardless of what values exist or are specified.</param>
        /// <param name="neverShowUI">(optional) Defaults to False. If true the login screens do not show up. If the values provided do not allow for a valid login to be completed, an error is presented.</param>
        /// <param name="authMethod">(optional) Format: AuthenticationMethod (integer). Specifies the authentication method to use when a login occurs. The AUTH argument specifies whether mandatory externally performed username/password authentication is to be invoked, as defined in the Mandatory Password Authentication and Synchronization documentation. Callers must use the DorroRio.EDManager.AuthenticationMethod enumeration, which has the following possible values: <br/>
        ///   Unspecified — Perform the default authentication, which is typically not externally performed mandatory password authentication, if the environment is setup for it. This is the only setting that is allowed on an unmodified, base environment.<br/>
        ///   Forced — Always perform mandatory external authentication in this login, compare the provided password to the external one if enabled in the environment.<br/>
        ///   Skipped — Never performed mandatory external authentication. Only rely on the provided Hyperspace password and Hyperspace compatible login methods.<br/>
        /// Not case sensitive.</param>
        /// <param name="runSynchronous">(optional) Blocks on calls to login and other actions and only returns control when the login process is complete<br/>
        /// Not case sensitive. Note that if a value is invalid, it is ignored and login progresses as if the argument was omitted.</param>
        /// <returns>Boolean success</returns>
        public bool Login(
            string userID,
            string password,
            out int loginResult,
            out string loginResultDescription,
            string loginValues = "",
            bool alwaysShowUI = false,
            bool neverShowUI = false,
            AuthenticationMethod authMethod = AuthenticationMethod.EDManager,
            bool runSynchronous = false)
        {
            ThrowErrorIfNoEDManager();
            loginResult = 0;
            loginResultDescription = "";

            // Both API entry points take identical arguments. Only the method called differs:
            // Login when true, LoginDelayContextSelection when false.
            if (runSynchronous)
            {
                return _EDManager.Login(
                    userID,
                    password,
                    loginValues,
                    alwaysShowUI,
                    neverShowUI,
                    ref loginResult,
                    ref loginResultDescription,
                    (int)authMethod);
            }
            else
            {
                return _EDManager.LoginDelayContextSelection(
                    userID,
                    password,
                    loginValues,
                    alwaysShowUI,
                    neverShowUI,
                    ref loginResult,
                    ref loginResultDescription,
                    (int)authMethod);
            }
        }

        #endregion Desktop Login

        #region Unloading Desktop

        /// <summary>
        /// Strongly recommended for EIs to use before unloading EDManager.
        /// 
        /// <p><b>Behavior for production workstations:</b></p>
        /// <ol>
        /// <li>If the login state is not at the clinical working login context, returns False with no UI.<br/>
        /// <li>If the user is at the clinical working login context and patient record, the patient record closes.<br/>
        /// <li>If the user is at the clinical working login context but no patient is open, Hyperspace returns to the login context that was logged into at the setting specified in Administration &gt; User Roles. The "cancel" action takes place silently.<br/>
        /// <li>If the user presses OK in the pop-up, the chart closes and the state of Hyperspace changes to what is specified in Administration &gt; User Roles.
        /// </ol>
        /// <p><b>Behavior for non-production workstations (normally used by developers in testing environments):</b></p>
        /// <ol>
        /// <li>If the login state is not at the clinical working login context, returns False with no UI.<br/>
        /// <li>If the user is at the clinical working login context and a patient record is loaded, the chart closes.<br/>
        /// <li>If the user is at the clinical working login context but no patient record is loaded, Hyperspace logs out.
        /// </ol>
        /// </summary>
        /// <returns>True if patient is closed or Hyperspace is logged out (in clinical working context) or if patient is not loaded; False otherwise.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool UnloadDesktop(
            bool forced = false,
            bool noUI = false)
        {
            ThrowErrorIfNoEDManager();
            // forced and noUI pass straight through. The behavior described above is the client's,
            // and this wrapper adds nothing to it.
            return _EDManager.UnloadDesktop(forced, noUI);
        }
        #endregion Unloading Desktop

        /// <summary>
        /// Displays a message box with the message, buttons, and title specified in the arguments. The message box is displayed either on the Hyperspace workstation or center-screen on the primary monitor depending on the IsModal argument of the MessageBox configuration function in the Desktop DLL.
        /// </summary>
        /// <param name="prompt">Text displayed in the message box body</param>
        /// <param name="buttons">Unsigned integer value containing flags that specify buttons and styles for the message box. If you do not specify the style, the defaultMessageBoxStyle button is displayed.</param>
        /// <param name="title">(optional) Text displayed in the caption bar</param>
        /// <returns>Result from EDManager for the pressed button. -1 = OK, 0 = Cancel, 1 = Abort, 2 = Retry, 3 = Ignore, 4 = Yes, 5 = No</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        /// <remarks>
        /// Usage of function is discouraged and can lead to support complications. 
        /// </remarks>
        public int DesktopMessageBox(
            string prompt,
            MessageBoxStyle buttons,
            string title)
        {
            ThrowErrorIfNoEDManager();
            // MessageBoxStyle is passed as its integer value. The result uses the client's button
            // numbering listed above (OK is -1), not the .NET DialogResult values.
            return _EDManager.DesktopMsgBox(prompt, (int)buttons, title);
        }

        /// <summary>
        /// Logs the user out of Hyperspace quickly and without any pop-up messages or UI
        /// </summary>
        /// <returns>False if Hyperspace is not at the log in screen. If the function fails for any other reason, it can raise an error.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool SilentLogout()
        {
            bool unused = false;
            // The already-locked flag is discarded; only the success result is returned.
            return SilentLogout(out unused);
        }

        /// <summary>
        /// Logs the user out of Hyperspace quickly and without any pop-up messages or UI
        /// </summary>
        /// <param name="alreadyLocked">True if system is already locked to the login context</param>
        /// <returns>False if Hyperspace is not at the log in screen. If the function fails for any other reason, it can raise an error.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool SilentLogout(out bool alreadyLocked)
        {
            // The out value is set before the guard. An out parameter needs no value when the
            // method throws, so this only gives the ref pass below its starting false.
            alreadyLocked = false;
            ThrowErrorIfNoEDManager();
            // Passed by ref, so the client can overwrite the false default with its own answer.
            return _EDManager.SilentLogout(ref alreadyLocked);
        }

        /// <summary>
        /// Performs the "secure" function in Hyperspace.
        /// </summary>
        /// <returns>False if Hyperspace is not in a state that can be locked to the login context or if the desktop locking process is already underway. If the function fails for any other reason, it can raise an error.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool SilentSecure()
        {
            bool unused = false;
            // The already-locked flag is discarded; only the success result is returned.
            return SilentSecure(out unused);
        }

        /// <summary>
        /// Performs the "secure" function in Hyperspace.
        /// </summary>
        /// <param name="AlreadyLocked">True if system is already locked to the login context</param>
        /// <returns>False if Hyperspace is not in a state that can be locked to the login context or if the desktop locking process is already underway. If the function fails for any other reason, it can raise an error.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool SilentSecure(out bool AlreadyLocked)
        {
            ThrowErrorIfNoEDManager();
            AlreadyLocked = false;
            // Passed by ref, so the client can overwrite the false default set just above.
            return _EDManager.SilentSecure(ref AlreadyLocked);
        }

        /// <summary>
        /// Shuts down the Hyperspace application.
        /// </summary>
        /// <returns>Whether the shutdown operation has succeeded. If the function fails because an unhandled exception occurs, this function raisess the UnexpectedFailure event and throws an exception.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool SilentShutdown()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.SilentShutdown();
        }

        /// <summary>
        /// Indicates whether Hyperspace is locked to the initial login context
        /// </summary>
        /// <returns>True if Hyperspace workstation is locked to the initial login context</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool Locked()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.Locked;
        }

        /// <summary>
        /// Depending on timeout setting, Hyperspace re-launches, switches users, shuts down, or does nothing silently.
        /// </summary>
        /// <returns>bool status of whether function worked - success: true, fail: false.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool SilentActionBasedUponTimeoutSettings()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.SilentActionBasedOnTimeoutSettings();
        }

        /// <summary>
        /// Gets the user ID of the user logged into Hyperspace.
        /// </summary>
        /// <returns>User ID of the user logged into Hyperspace.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public string UserID()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.UserID();
        }

        /// <summary>
        /// Gets the user name of the user logged into Hyperspace.
        /// </summary>
        /// <returns>User name of the user logged into Hyperspace.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public string UserName()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.UserName();
        }

        /// <summary>
        /// Determines the actual Windows system login of the user currently authenticated to Hyperspace
        /// </summary>
        /// <returns>User ID (windows system login) of the user logged into Hyperspace workstation</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        /// <remarks>
        /// Function designed for EDManager automated testing tools.
        /// Usage of function outside of automated tools is discouraged and can lead to support complications. 
        /// </remarks>
        public string UserSystemLogin()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.UserSystemLogin();
        }

        /// <summary>
        /// Obtains a list of the functions available in EDManager
        /// </summary>
        /// <returns>List of functions</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public string ObtainFunctionList()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.ObtainFunctionList();
        }

        /// <summary>
        /// A generic function that allows the EIs to invoke custom EDManager integrations in Hyperspace.
        /// </summary>
        /// <param name="functionName">Required. String specifying the name of the EDManager function exposed through the API. To find the exposed functions in Hyperspace for an EDManager, in the main menu bar in Hyperspace, select Tools &gt; EDManager Tools &gt; 1. Component &gt; 2. Functions. A call is made to EDManager and from EDManager to the first created instance of the Desktop object (based on a call to Desktop.Initialize). Enter the Function Name exactly as displayed in the Functions window in Hyperspace.</param>
        /// <param name="parameter1">Optional. String value passed as first parameter when executing the function.</param>
        /// <param name="parameter2">Optional. String value passed as second parameter when executing the function.</param>
        /// <param name="parameter3">Optional. String value passed as third parameter when executing the function.</param>
        /// <returns>String output (if any) returned by the called function.</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public string ExecuteFunction(
            string functionName,
            string parameter1 = "",
            string parameter2 = "",
            string parameter3 = "")
        {
            ThrowErrorIfNoEDManager();
            // LogFeatureUse also sends metrics through this call. It passes "LogFeatureUse" as the
            // function name and the metric number as parameter1.
            return _EDManager.ExecuteFunction(functionName, parameter1, parameter2, parameter3);
        }

        /// <summary>
        /// Gets a string with a valid identifier representing the environment to which Hyperspace is connected.
        /// </summary>
        /// <returns>Environment Identifier. Environment identifiers are in the format ##:NAME where ## is the number portion of the connection string. NAME is the portion of the connection string following the colon that is entirely upper case.</returns>
        public string GetEnvironmentID()
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.GetEnvironmentID();
        }

        /// <summary>
        /// Allows an EI to validate that the EDManager integration is allowed to log into the clinical VTS system
        /// </summary>
        /// <param name="applicationName">String name of EDManager integration as set up in Hyperspace &gt; Administration &gt; Application List</param>
        /// <param name="applicationKey">String encryption key as set up in Hyperspace &gt; Administration &gt; Application List</param>
        /// <returns>Whether authentication succeeded</returns>
        /// <exception cref="EDManagerInitializeFailedException">No EDManager could be created on this system.</exception>
        public bool AuthenticationApplication(
            string applicationName,
            string applicationKey)
        {
            ThrowErrorIfNoEDManager();
            return _EDManager.AuthenticateApplication(applicationName, applicationKey);
        }

        #endregion Desktop Management

        #endregion Public functions

        #region IDisposable Support

        /// <summary>
        /// Releases resources
        /// </summary>
        /// <param name="disposing">Indicates whether to dispose of unmanaged resources explicitly or track changes made</param>
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes a second Dispose call a no-op. It does the same for a finalizer
            // that runs after an explicit Dispose.
            if (!disposedValue)
            {
                // releasing unmanaged resources
                if (disposing)
                {
                    // Terminate is only reached from an explicit Dispose. The finalizer path
                    // passes false and just drops the reference, without ending communication
                    // through Terminate.
                    if (_EDManager != null)
                    {
                        // ends communication with Hyperspace
                        _EDManager.Terminate();
                    }
                }
                // Cleared on both paths. Any public call after disposal hits
                // ThrowErrorIfNoEDManager and throws EDManagerInitializeFailedException.
                _EDManager = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// Cleans up the EDManager reference as the object is being disposed in memory
        /// </summary>
        public void Dispose()
        {
            // Explicit disposal takes the disposing branch, the only place Terminate is called.
            Dispose(true);
        }

        #endregion IDisposable Support

    }
}
