namespace DorroRio.PatientAgent
{
    #region Event delegates

    /// <summary>A patient record was opened in Hyperspace.</summary>
    public delegate void PatientRecordOpenedDelegate(PatientAgent sender, string patientExternalID, string userID, string deploymentDescriptor);

    /// <summary>A patient record was closed in Hyperspace.</summary>
    public delegate void PatientRecordClosedDelegate(PatientAgent sender, string patientExternalID, string userID, string deploymentDescriptor);

    /// <summary>The active workspace changed in Hyperspace.</summary>
    public delegate void WorkspaceChangedDelegate(PatientAgent sender, string patientExternalID, string userID, string deploymentDescriptor, string workspaceKind, string workspaceName);

    /// <summary>An application was activated in Hyperspace.</summary>
    public delegate void ApplicationActivatedDelegate(PatientAgent sender, string appIdentifier);

    /// <summary>Hyperspace unloaded.</summary>
    public delegate void ApplicationUnloadedDelegate(PatientAgent sender);

    /// <summary>The Hyperspace user changed.</summary>
    public delegate void UserUpdatedDelegate(PatientAgent sender, string newUserID);

    /// <summary>The Hyperspace user logged out.</summary>
    public delegate void LoggedOutDelegate(PatientAgent sender);

    /// <summary>Hyperspace was secured.</summary>
    public delegate void SecuredDelegate(PatientAgent sender, string userID);

    #endregion

    #region Request response delegates

    public delegate void ActivePatientIDResponseSuccessDelegate(PatientAgent sender, string patientExternalID);
    public delegate void ActivePatientInfoResponseSuccessDelegate(PatientAgent sender, string data);
    public delegate void OpenApptDeskResponseSuccessDelegate(PatientAgent sender);
    public delegate void LaunchActivityResponseSuccessDelegate(PatientAgent sender);
    public delegate void PresetRPCResponseSuccessDelegate(PatientAgent sender, string result);
    public delegate void ContactSerialNumberResponseSuccessDelegate(PatientAgent sender, string result);
    public delegate void IdentityPairsResponseSuccessDelegate(PatientAgent sender, string result);

    public delegate void ActivePatientIDResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);
    public delegate void ActivePatientInfoResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);
    public delegate void OpenApptDeskResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);
    public delegate void LaunchActivityResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);
    public delegate void PresetRPCResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);
    public delegate void ContactSerialNumberResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);
    public delegate void IdentityPairsResponseFailureDelegate(PatientAgent sender, PatientAgentErrorCode errorCode, string errorDescription);

    #endregion

    /// <summary>
    /// How a patient given by ID or name is searched for; sent to the agent as its integer value.
    /// </summary>
    public enum PatientSearchOptions
    {
        Local = 0,
    }

    /// <summary>
    /// The agent's error codes (LastError, and the error part of PtAgentErrorGenerated's number). The values are
    /// this assembly's own, not the agent's numbering.
    /// </summary>
    public enum PatientAgentErrorCode
    {
        Success = 0,
        NotInitialized = 1,
        NoServiceDescriptor = 2,
        NoHyperspace = 3,
        NoEDManager = 4,
        NoPatient = 5,
        NoContact = 6,
        AgentFunctionBusy = 7,
        NoActivityDescriptor = 8,
        NoBackEndService = 9,
        LaunchActivityFailure = 10,
        PatientSelectionInWorkspaceMode = 11,
        CouldNotManageFormsContextInHyperspace = 12,
        InvalidActivityOrWorkspaceType = 13,
        PatientAgentRunTimeError = 14,
        RPCRunTimeError = 15,
    }

    /// <summary>
    /// The asynchronous request last made, whose failure delegate an agent error goes to.
    /// </summary>
    internal enum AsynchronousRequestType
    {
        RequestActivePatientID,
        RequestActivePatientInfo,
        RequestOpenApptDesk,
        RequestLaunchActivity,
        RequestPresetRPC,
        RequestContactSerialNumber,
        RequestIdentityTypePairs,
    }
}
