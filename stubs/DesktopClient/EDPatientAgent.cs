// Stand-in for the desktop client's patient agent wrapper (ProgID EDPtAgentWrapper{version}.EDPatientAgent), the
// COM component 065 drives. The client is a whole host program: this is a plain session holding a user and an
// open patient that lets 065's code run. Requests answer on the sink at once (the real agent answers later);
// a request the session can't serve fails through LastError or PtAgentErrorGenerated (procedure * 1000 + error,
// as the agent reports errors of its asynchronous procedures). OpenPatient / ClosePatient are what the user does
// in the client. Functions run through ExecuteFunction are kept in Functions.
using System.Collections.Generic;
using EDPtAgentInterface;

namespace DesktopClient
{
    public class EDPatientAgent : IEDPtAgentFunctions
    {
        private const int NotInitialized = 1, NoServiceDescriptor = 2, NoPatient = 5, NoContact = 6, NoActivityDescriptor = 8;
        private const int ProcedureContactSerialNumber = 5;

        private IEDPtAgentEvents _events;
        private bool _initialized;
        private string _patient = "";

        public string User = "";
        public string Contact = "";
        public readonly List<string> Functions = new List<string>();

        public bool Initialize(IEDPtAgentEvents Events) { _events = Events; return true; }

        public bool AgentInitialize(string ServiceDescriptor, string EnvironmentID, bool KeepHyperspaceRunning)
        {
            if (string.IsNullOrEmpty(ServiceDescriptor))
                return Fail(NoServiceDescriptor, "No service descriptor was given.");
            _initialized = true;
            return true;
        }

        public void AgentTerminate() { _initialized = false; }
        public void Terminate() { _events = null; }

        public string ExecuteFunction(string functionName, string argList)
        {
            Functions.Add(functionName + " " + argList);
            return "";
        }

        public int LastError { get; private set; }
        public string LastErrorDescription { get; private set; } = "";
        public string Version => "10.3";
        public int ApplicationState => _initialized ? 1 : 0;
        public bool ApplicationLoaded => _initialized;
        public string UserID => User;

        public void OpenPatient(string patientID)
        {
            _patient = patientID;
            _events?.PtAgentPatientRecordOpened(patientID, User, "");
        }

        public void ClosePatient()
        {
            string closed = _patient;
            _patient = "";
            _events?.PtAgentPatientRecordClosed(closed, User, "");
        }

        public bool RequestActivePatientID()
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            if (_patient.Length == 0) return Fail(NoPatient, "No patient is open.");
            _events?.PtAgentActivePatientIDResponse(_patient);
            return true;
        }

        public bool RequestActivePatientInfo()
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            if (_patient.Length == 0) return Fail(NoPatient, "No patient is open.");
            _events?.PtAgentActivePatientInfoResponse("ID=" + _patient);
            return true;
        }

        public bool RequestOpenApptDesk(string PatientIDOrName, int PatientSearchOptions, string PreferredSpokenLanguage)
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            if (PatientIDOrName.Length > 0)
                OpenPatient(PatientIDOrName);
            _events?.PtAgentOpenApptDeskResponse(true);
            return true;
        }

        public bool RequestLaunchActivity(string Descriptor, string PatientIDOrName, int PatientSearchOptions, string PreferredSpokenLanguage, string AdditionalData, int LaunchOptions, string RunParameters, string ActivityCaption, string Reserved, ref string ResultData)
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            if (string.IsNullOrEmpty(Descriptor))
            {
                LastError = NoActivityDescriptor;
                ResultData = "No activity descriptor was given.";
                return false;
            }
            Functions.Add("LaunchActivity " + Descriptor + " " + AdditionalData);
            _events?.PtAgentLaunchActivityResponse(true);
            return true;
        }

        public bool RequestIdentityTypePairs()
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            if (_patient.Length == 0) return Fail(NoPatient, "No patient is open.");
            _events?.PtAgentIdentityPairsObtained("MRN" + (char)5 + _patient);
            return true;
        }

        public bool RequestContactSerialNumber()
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            if (Contact.Length == 0)
                _events?.PtAgentErrorGenerated(ProcedureContactSerialNumber * 1000 + NoContact, "No contact is open.");
            else
                _events?.PtAgentContactSerialNumberObtained(Contact);
            return true;
        }

        public bool RequestPresetRPC(string Mnemonic, string ArgList)
        {
            if (!_initialized) return Fail(NotInitialized, "The agent is not initialized.");
            Functions.Add("PresetRPC " + Mnemonic + " " + ArgList);
            _events?.PtAgentPresetRPCResponse(Mnemonic);
            return true;
        }

        private bool Fail(int code, string description)
        {
            LastError = code;
            LastErrorDescription = description;
            return false;
        }
    }
}
