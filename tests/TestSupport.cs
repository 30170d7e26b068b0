using System;
using System.Diagnostics;
using System.IO;

namespace Proofs.Tests
{
    /// <summary>Starts the parts' programs the way their README commands do: under mono, from a folder of their own.</summary>
    internal static class ProgramRunner
    {
        public static string TempFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "proofs-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Copies the named files from the test output folder (where the referenced parts land) into dir.</summary>
        public static void CopyBeside(string dir, params string[] files)
        {
            foreach (string f in files)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f), true);
        }

        public static Process Start(string program, string arguments, string workingDirectory, params (string, string)[] environment)
        {
            var info = new ProcessStartInfo(program, arguments)
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            foreach (var (key, value) in environment)
                info.EnvironmentVariables[key] = value;
            return Process.Start(info);
        }
    }
}
