using System;
using System.IO;

namespace Proofs.Tests.EpicRelease
{
    /// <summary>Runs a script in pwsh with Epic.Release imported as a module, as the README's command does.</summary>
    internal static class Pwsh
    {
        public static (string Output, string Error) Run(string script)
        {
            string tools = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "", ".dotnet", "tools", "pwsh");
            string pwsh = File.Exists(tools) ? tools : "pwsh";
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.dll");
            string command = "Import-Module '" + dll + "'; " + script;
            string dir = ProgramRunner.TempFolder("pwsh");
            File.WriteAllText(Path.Combine(dir, "run.ps1"), command);
            using (var p = ProgramRunner.Start(pwsh, "-NoProfile -NonInteractive -File run.ps1", dir, ("NO_COLOR", "1")))
            {
                var error = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (output, error.Result);
            }
        }
    }
}
