// Stand-ins for the desktop client's VB authentication service, the COM host of 015's AuthenticationVB: the host
// side of a device's action (IEAuthenticationHost: completed or cancelled actions are kept in Completed and
// Cancelled) and the host's file logger (IInteropFileLogger: lines are kept in Lines). The client is a whole
// host program: these are plain stand-ins that let 015's code run.
using System.Collections.Generic;
using DorroRio.FileLogging.Interop;
using EEAuthInterfaces04;

namespace DesktopClient
{
    public class AuthenticationService : IEAuthenticationHost
    {
        public readonly List<string> Completed = new List<string>();
        public readonly List<string> Cancelled = new List<string>();

        public bool ActionComplete(int Result, Scripting.Dictionary ReturnInfo, string ProgID)
        {
            Completed.Add(ProgID + " " + Result);
            return true;
        }

        public void Cancel(string ErrorMessage, string ProgID)
        {
            Cancelled.Add(ProgID + ": " + ErrorMessage);
        }
    }

    public class VbFileLogger : IInteropFileLogger
    {
        public readonly List<string> Lines = new List<string>();

        public void LogToFile(int application, int module, string fileName, string function, string data, bool isImportant)
        {
            Lines.Add(fileName + " " + function + " " + data);
        }
    }
}
