using System.IO;
using Xunit;

namespace Proofs.Tests.EpicReleaseAdministration
{
    public class FileCmdletTests
    {
        [Fact]
        public void ConfirmAvailableDiskSpace_ChecksTheRealFolder_AndErrsWhenTheReserveDoesNotFit()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "'fits=' + (Confirm-ECSMAvailableDiskSpace -PackageSize 1024 -Drive $PWD -RequiredRemainingSpace 0); " +
                "'huge=' + (Confirm-ECSMAvailableDiskSpace -PackageSize 1024 -Drive $PWD -RequiredRemainingSpace 1000000000 -ErrorAction SilentlyContinue -ErrorVariable e); 'errors=' + $e.Count");

            Assert.Contains("fits=True", output);
            Assert.Contains("huge=False", output);
            Assert.Contains("errors=1", output);
        }

        [Fact]
        public void CopyVersionedDirectory_CopiesOnlyTheListedExtensionsUnderTheVersion()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "Copy-ECSMVersionedDirectory -SourcePath (Join-Path $PWD src) -DestinationPath (Join-Path $PWD dst) -PackageVersion 1.2.3.4 -ExtensionsToOnlyCopy js,css",
                d => { Directory.CreateDirectory(Path.Combine(d, "src", "sub")); File.WriteAllText(Path.Combine(d, "src", "a.js"), "a");
                       File.WriteAllText(Path.Combine(d, "src", "sub", "b.css"), "b"); File.WriteAllText(Path.Combine(d, "src", "c.txt"), "c"); });

            Assert.True(error.Length == 0, error);
            Assert.True(File.Exists(Path.Combine(dir, "dst", "1.2.3.4", "a.js")));
            Assert.True(File.Exists(Path.Combine(dir, "dst", "1.2.3.4", "sub", "b.css")));
            Assert.False(File.Exists(Path.Combine(dir, "dst", "1.2.3.4", "c.txt")));
        }

        [Fact]
        public void CssMinifier_RunsTheToolPerArgumentString_AndReportsWhatItWritesToStandardError()
        {
            var (output, error, dir) = AdminPwsh.Run(
                "Invoke-ECSMCssMinifier -MinifierPath (Join-Path $PWD min.sh) -ArgumentStrings 'in.css out.css'; " +
                "Invoke-ECSMCssMinifier -MinifierPath (Join-Path $PWD min.sh) -ArgumentStrings 'absent.css out2.css'",
                d => { File.WriteAllText(Path.Combine(d, "min.sh"), "#!/bin/sh\ntr -d ' \\n' < \"$1\" > \"$2\"\n");
                       File.WriteAllText(Path.Combine(d, "in.css"), "a { color : red ; }\n");
                       ProgramRunner.Start("chmod", "+x min.sh", d).WaitForExit(); });

            Assert.Equal("a{color:red;}", File.ReadAllText(Path.Combine(dir, "out.css")));
            Assert.Contains("An error occurred running the CSS minifier", AdminPwsh.Flat(error));
        }
    }
}
