using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Epic.Imaging.CmdLine.Interface;
using Microsoft.Win32;

namespace Epic.Imaging.APISupport
{
    /// <summary>
    /// What the imaging bridges share: the client version to bind to, and the creation of the versioned COM
    /// component ("ERISPACSLink{0}.RISPACSDefaultBridge" with the version put in).
    /// </summary>
    public static class IntgHelper
    {
        /// <summary>The workflow client runs as EpicRISMiddleware{version}.exe.</summary>
        private static readonly Regex WFCProcessName = new Regex(@"^EpicRISMiddleware(\d+)$", RegexOptions.IgnoreCase);

        /// <summary>The argument naming the version on a command line: version:{version}.</summary>
        private const string VersionArgument = "version:";

        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        /// <summary>
        /// The version of a running workflow client process; "" when none runs.
        /// </summary>
        public static string GetVersionFromWFCProcess()
        {
            foreach (Process process in Process.GetProcesses())
            {
                string name;
                try { name = process.ProcessName; }
                catch (Exception) { continue; }
                Match match = WFCProcessName.Match(name);
                if (match.Success)
                    return match.Groups[1].Value;
            }
            return "";
        }

        /// <summary>
        /// The version a "version:" argument names; "" when no argument does.
        /// </summary>
        public static string GetVersionFromCmdLine(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.StartsWith(VersionArgument, StringComparison.OrdinalIgnoreCase))
                    return arg.Substring(VersionArgument.Length).Trim();
            }
            return "";
        }

        /// <summary>
        /// Creates the command-line component of the version and hands it the command line.
        /// </summary>
        public static void CreateAndExecute(string version, string progIdFormat, string[] args)
        {
            IRISImgCmdLine cmdLine = CreateObject<IRISImgCmdLine>(version, progIdFormat, true);
            if (cmdLine != null)
                cmdLine.ExecuteCommand(string.Join(" ", args));
        }

        /// <summary>
        /// Creates the COM component registered under the ProgID of the version, as T. When it isn't
        /// registered or can't be created, returns null if silent is set, else throws.
        /// </summary>
        public static T CreateObject<T>(string version, string progIdFormat, bool silent) where T : class
        {
            string progId = string.Format(progIdFormat, version);
            try
            {
                Type type = TypeFromProgID(progId);
                if (type == null)
                    throw new COMException("Class not registered: " + progId, REGDB_E_CLASSNOTREG);
                return (T)Activator.CreateInstance(type);
            }
            catch (Exception) when (silent)
            {
                return null;
            }
        }

        /// <summary>
        /// COM's own lookup where there is one; else the registration regasm writes for a .NET class:
        /// HKCR\{ProgID}\CLSID, and HKCR\CLSID\{clsid}\InprocServer32 with the Class, Assembly and CodeBase.
        /// </summary>
        private static Type TypeFromProgID(string progId)
        {
            try
            {
                return Type.GetTypeFromProgID(progId);
            }
            catch (NotImplementedException)
            {
                // GetTypeFromProgID not implemented: read the registration
            }

            using (RegistryKey clsidKey = Registry.ClassesRoot.OpenSubKey(progId + @"\CLSID"))
            {
                string clsid = clsidKey?.GetValue(null) as string;
                if (string.IsNullOrEmpty(clsid))
                    return null;
                using (RegistryKey server = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + clsid + @"\InprocServer32"))
                {
                    if (server == null)
                        return null;
                    string className = server.GetValue("Class") as string;
                    string codeBase = server.GetValue("CodeBase") as string;
                    Assembly assembly = !string.IsNullOrEmpty(codeBase)
                        ? Assembly.LoadFrom(new Uri(codeBase).LocalPath)
                        : Assembly.Load(server.GetValue("Assembly") as string);
                    return assembly.GetType(className, true);
                }
            }
        }
    }

}
