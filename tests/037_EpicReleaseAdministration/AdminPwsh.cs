using System;
using System.IO;

namespace Proofs.Tests.EpicReleaseAdministration
{
    /// <summary>
    /// Runs a script in pwsh, in a folder of its own, with Epic.Release.Administration imported as the README's command
    /// does; that folder is %windir% and the user's home, so the IIS stand-in and the user's certificate stores keep their files under it.
    /// </summary>
    internal static class AdminPwsh
    {
        public static (string Output, string Error, string Folder) Run(string script, Action<string> prepare = null, string module = "Epic.Release.Administration.dll")
        {
            string tools = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "", ".dotnet", "tools", "pwsh");
            string pwsh = File.Exists(tools) ? tools : "pwsh";
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, module);
            string dir = ProgramRunner.TempFolder("admin");
            prepare?.Invoke(dir);
            File.WriteAllText(Path.Combine(dir, "run.ps1"), "Import-Module '" + dll + "'; " + script);
            using (var p = ProgramRunner.Start(pwsh, "-NoProfile -NonInteractive -File run.ps1", dir,
                ("NO_COLOR", "1"), ("windir", dir), ("HOME", dir)))
            {
                var error = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (output, error.Result, dir);
            }
        }

        public static string IisFile(string dir, string name) => Path.Combine(dir, "System32", "inetsrv", "config", name);

        /// <summary>Error text with PowerShell's line wrapping and gutter removed.</summary>
        public static string Flat(string text) =>
            string.Join(" ", text.Split(new[] { ' ', '\n', '\r', '|' }, StringSplitOptions.RemoveEmptyEntries));
    }
}
