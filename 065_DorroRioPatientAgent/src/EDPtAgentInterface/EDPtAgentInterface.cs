using System.Runtime.InteropServices;

namespace EDPtAgentInterface
{
    /// <summary>
    /// The patient agent wrapper's API (EDPtAgentWrapper{version}.EDPatientAgent): the members DorroRio.PatientAgent
    /// calls. The IIDs are this assembly's own, not the type library's.
    /// </summary>
    [ComImport, Guid("9B1D7E64-2A3C-4F85-B0D6-5C8E1A7F3B29")]
    public interface IEDPtAgentFunctions
    {
        bool Initialize([MarshalAs(UnmanagedType.Interface)] IEDPtAgentEvents Events);
        bool AgentInitialize([MarshalAs(UnmanagedType.BStr)] string ServiceDescriptor, [MarshalAs(UnmanagedType.BStr)] string EnvironmentID, bool KeepHyperspaceRunning);
        void AgentTerminate();
        void Terminate();
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExecuteFunction([MarshalAs(UnmanagedType.BStr)] string functionName, [MarshalAs(UnmanagedType.BStr)] string argList);

        int LastError { get; }
        string LastErrorDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }
        string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
        int ApplicationState { get; }
        bool ApplicationLoaded { get; }
        string UserID { [return: MarshalAs(UnmanagedType.BStr)] get; }

        bool RequestActivePatientID();
        bool RequestActivePatientInfo();
        bool RequestOpenApptDesk([MarshalAs(UnmanagedType.BStr)] string PatientIDOrName, int PatientSearchOptions, [MarshalAs(UnmanagedType.BStr)] string PreferredSpokenLanguage);
        bool RequestLaunchActivity([MarshalAs(UnmanagedType.BStr)] string Descriptor, [MarshalAs(UnmanagedType.BStr)] string PatientIDOrName, int PatientSearchOptions, [MarshalAs(UnmanagedType.BStr)] string PreferredSpokenLanguage, [MarshalAs(UnmanagedType.BStr)] string AdditionalData, int LaunchOptions, [MarshalAs(UnmanagedType.BStr)] string RunParameters, [MarshalAs(UnmanagedType.BStr)] string ActivityCaption, [MarshalAs(UnmanagedType.BStr)] string Reserved, [MarshalAs(UnmanagedType.BStr)] ref string ResultData);
        bool RequestIdentityTypePairs();
        bool RequestContactSerialNumber();
        bool RequestPresetRPC([MarshalAs(UnmanagedType.BStr)] string Mnemonic, [MarshalAs(UnmanagedType.BStr)] string ArgList);
    }

    /// <summary>
    /// The callbacks the agent makes on the sink it is handed in Initialize.
    /// </summary>
    [ComImport, Guid("9B1D7E65-2A3C-4F85-B0D6-5C8E1A7F3B29")]
    public interface IEDPtAgentEvents
    {
        void PtAgentActivePatientIDResponse([MarshalAs(UnmanagedType.BStr)] string PatientExternalID);
        void PtAgentActivePatientInfoResponse([MarshalAs(UnmanagedType.BStr)] string Data);
        void PtAgentApplicationActivated([MarshalAs(UnmanagedType.BStr)] string AppIdentifier);
        void PtAgentApplicationUnloaded();
        void PtAgentContactSerialNumberObtained([MarshalAs(UnmanagedType.BStr)] string Result);
        void PtAgentErrorGenerated(int ErrorNumber, [MarshalAs(UnmanagedType.BStr)] string ErrorDescription);
        void PtAgentIdentityPairsObtained([MarshalAs(UnmanagedType.BStr)] string Result);
        void PtAgentLaunchActivityResponse(bool Succeeded);
        void PtAgentLoggedOut();
        void PtAgentOpenApptDeskResponse(bool Succeeded);
        void PtAgentPatientRecordClosed([MarshalAs(UnmanagedType.BStr)] string PatientExternalID, [MarshalAs(UnmanagedType.BStr)] string UserID, [MarshalAs(UnmanagedType.BStr)] string DeploymentDescriptor);
        void PtAgentPatientRecordOpened([MarshalAs(UnmanagedType.BStr)] string PatientExternalID, [MarshalAs(UnmanagedType.BStr)] string UserID, [MarshalAs(UnmanagedType.BStr)] string DeploymentDescriptor);
        void PtAgentPresetRPCResponse([MarshalAs(UnmanagedType.BStr)] string Result);
        void PtAgentSecured([MarshalAs(UnmanagedType.BStr)] string UserID);
        void PtAgentUserUpdated([MarshalAs(UnmanagedType.BStr)] string NewUserID);
        void PtAgentWorkspaceChanged([MarshalAs(UnmanagedType.BStr)] string PatientExternalID, [MarshalAs(UnmanagedType.BStr)] string UserID, [MarshalAs(UnmanagedType.BStr)] string DeploymentDescriptor, [MarshalAs(UnmanagedType.BStr)] string WorkspaceKind, [MarshalAs(UnmanagedType.BStr)] string WorkspaceName);
    }
}
