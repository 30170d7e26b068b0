// Stand-ins for the desktop client's RIS/PACS link components, the COM objects the imaging bridges create by
// versioned ProgID: the middleware and default bridge (ERISMiddleware{v}.RISMidwareCOM,
// ERISPACSLink{v}.RISPACSDefaultBridge: IEpicRIS), the iSite link (ERISPACSiSiteAdv{v}.RISPACSiSiteRadAdv, late
// bound) and the command-line link (ERISPACSCmdLineLink{v}.RISPACSCmdLine: IRISImgCmdLine). The client is a whole
// host program: these are plain stand-ins that keep the session (user, open patient, open studies) so the
// bridges' code runs. Each call is kept in Calls; the command-line link writes the command it runs to stdout.
using System;
using System.Collections.Generic;
using Epic.Imaging.CmdLine.Interface;
using EpicRISPACSInterfaces;

namespace DesktopClient
{
    public class RISLink : IEpicRIS
    {
        private IEpicPACS _pacs;
        private string _user = "", _patient = "";
        private readonly List<string> _studies = new List<string>();
        public readonly List<string> Calls = new List<string>();

        public object DoAction(ref string Action, ref object Arg1, ref object Arg2) { Calls.Add("DoAction " + Action + " " + Arg1 + " " + Arg2); return Action; }
        public bool Initialize(ref IEpicPACS ThePACS, ref object Mnemonics) { _pacs = ThePACS; Calls.Add("Initialize " + Mnemonics); return true; }
        public void Destroy() { _pacs = null; Calls.Add("Destroy"); }
        public string AuthRequest() => "challenge";
        public bool Login(ref string UserID, ref string Password, ref string AuthResponse)
        {
            if (AuthResponse != AuthRequest()) return false;
            _user = UserID;
            return true;
        }
        public void Logout() { _user = ""; _studies.Clear(); }
        public void Secure() { Calls.Add("Secure"); }
        public void Timeout() { Calls.Add("Timeout"); }
        public string GetOpenStudies() => string.Join(",", _studies);
        public string Version() => "10.3";
        public string ServerName() => Environment.MachineName;
        public void OpenPatient(ref string PatientID) { _patient = PatientID; }
        public void SwitchPatient(ref string PatientID) { _patient = PatientID; _studies.Clear(); }
        public void ClosePatient(ref string PatientID) { if (_patient == PatientID) { _patient = ""; _studies.Clear(); } }
        public void OpenStudy(ref string AccessionNumber) { if (!_studies.Contains(AccessionNumber)) _studies.Add(AccessionNumber); }
        public void SwitchStudy(ref string AccessionNumber) { _studies.Clear(); _studies.Add(AccessionNumber); }
        public void CloseStudy(ref string AccessionNumber, ref int Reason) { _studies.Remove(AccessionNumber); Calls.Add("CloseStudy " + AccessionNumber + " " + Reason); }
    }

    public class ISiteLink
    {
        private object _radiology;
        private string _risProgID = "";
        public readonly List<string> Calls = new List<string>();

        public bool Initialize(object radiology) { _radiology = radiology; return radiology != null; }
        public void SetRISProgID(string progID) { _risProgID = progID; }
        public bool LoginRIS(bool enableSSO) => _radiology != null;
        public void EventPACSTerminated() { Calls.Add("PACSTerminated"); }
        public void EventShelfLoaded(string canvasID, string shelfID) { Calls.Add("ShelfLoaded " + canvasID + " " + shelfID); }
        public void EventShelfClosed(string canvasID, string shelfID) { Calls.Add("ShelfClosed " + canvasID + " " + shelfID); }
        public void EventPageStatus(string name, string pageType, string visible) { Calls.Add("PageStatus " + name + " " + pageType + " " + visible); }
        public void EventCanvasPageClosed(string canvasID) { Calls.Add("CanvasPageClosed " + canvasID); }
        public void EventExamMenuSelected(string menuItem, string intExamID) { Calls.Add("ExamMenuSelected " + menuItem + " " + intExamID); }
        public void EventViewMenuSelected(string menuItem, string contextRecord) { Calls.Add("ViewMenuSelected " + menuItem + " " + contextRecord); }
        public void EventLogout(string autoLogoutFlag) { Calls.Add("Logout " + autoLogoutFlag); }
        public object DoAction(string Action, object Arg1, object Arg2) { Calls.Add("DoAction " + Action + " " + Arg1 + " " + Arg2 + " " + _risProgID); return Action; }
    }

    public class CmdLineLink : IRISImgCmdLine
    {
        public void ExecuteCommand(string CmdLine) { Console.WriteLine("ExecuteCommand: " + CmdLine); }
        public object DoAction(string Action, ref object Arg1, ref object Arg2) => null;
    }
}
