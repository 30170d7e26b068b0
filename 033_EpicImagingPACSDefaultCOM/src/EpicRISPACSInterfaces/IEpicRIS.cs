using System.Runtime.InteropServices;

namespace EpicRISPACSInterfaces
{
    /// <summary>
    /// The RIS side of the RIS/PACS integration type library: the members the bridge calls. The IIDs are this
    /// assembly's own, not the library's.
    /// </summary>
    [ComImport]
    [Guid("5A7E3B21-6C1D-4F0A-9E8B-2D4C6F8A1B3E")]
    public interface IEpicRIS
    {
        object DoAction(ref string Action, ref object Arg1, ref object Arg2);
        bool Initialize(ref IEpicPACS ThePACS, ref object Mnemonics);
        void Destroy();
        string AuthRequest();
        bool Login(ref string UserID, ref string Password, ref string AuthResponse);
        void Logout();
        void Secure();
        void Timeout();
        string GetOpenStudies();
        string Version();
        string ServerName();
        void OpenPatient(ref string PatientID);
        void SwitchPatient(ref string PatientID);
        void ClosePatient(ref string PatientID);
        void OpenStudy(ref string AccessionNumber);
        void SwitchStudy(ref string AccessionNumber);
        void CloseStudy(ref string AccessionNumber, ref int Reason);
    }

    /// <summary>
    /// The PACS side, handed to the RIS by Initialize; the bridge only passes it on.
    /// </summary>
    [ComImport]
    [Guid("5A7E3B22-6C1D-4F0A-9E8B-2D4C6F8A1B3E")]
    public interface IEpicPACS
    {
    }
}
