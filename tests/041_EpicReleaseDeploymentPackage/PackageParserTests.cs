using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;
using Epic.Release.Deployment;
using Epic.Release.Deployment.Package;
using Epic.Release.Security.Signatures;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.ValidatorFactories;
using Xunit;

namespace Proofs.Tests.EpicReleaseDeploymentPackage
{
    public class PackageParserTests
    {
        private const string Header =
            "<EpicPackage Name=\"Proofs Web\" Product=\"PRF\" Build=\"9.3.2.4\" BasePackage=\"true\" CompressionType=\"Zip\" SchemaVersion=\"Payload\">" +
            "<Payloads><Payload UID=\"web\" Directory=\"WebRoot\" /></Payloads></EpicPackage>";

        /// <summary>Accepts the certificate the test signed with (the caller's choice of signer).</summary>
        private class SubjectEquator : ICertificateInfoEquator
        {
            public bool IsEquivalent(X509Certificate certificate) => certificate.Subject == "CN=ProofsTestSigner";
        }

        private static void Run(string dir, string program, string arguments)
        {
            using (var p = ProgramRunner.Start(program, arguments, dir))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, program + " " + arguments + ": " + p.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void InlineXmlHeaderPackage_IsParsed_AndOneWithoutTheMarkerIsInvalid()
        {
            string dir = ProgramRunner.TempFolder("depkg");
            string good = Path.Combine(dir, "good.pkg"), bad = Path.Combine(dir, "bad.pkg");
            File.WriteAllText(good, "*E*P*I*C*****P*C*K*G*\r\n" + Header + "\r\n*E*P*I*C*****P*C*K*G*\r\npayload");
            File.WriteAllText(bad, Header + "\r\npayload");

            var parser = new PackageParserFactory().CreatePackageParser(good);
            Assert.True(parser.IsValid);
            Assert.Equal("Proofs Web/PRF/9.3.2.4", parser.ProductName + "/" + parser.ProductId + "/" + parser.BuildVersion);
            Assert.Equal(InstallerType.EpicBase, parser.PackageType);

            var invalid = new PackageParserFactory().CreatePackageParser(bad);
            Assert.False(invalid.IsValid);
            Assert.False(invalid.ExtractPackage(dir, false, out var extracted));
            Assert.Null(extracted);
        }

        [Fact]
        public void MetadataExecutablePackage_IsReadFromItsUtility_AndRefusedWhenItsHashOrSignatureIsWrong()
        {
            string dir = ProgramRunner.TempFolder("depkg");
            byte[] data = { 1, 2, 3, 4, 5 };
            File.WriteAllText(Path.Combine(dir, "PackageInfo.config"), Header);
            File.WriteAllText(Path.Combine(dir, "Data"), Epic.Release.Data.Transform.GetHashHex(new MemoryStream(data)));
            File.WriteAllText(Path.Combine(dir, "u.cs"), "class U { static void Main() { } }");
            Run(dir, "mcs", "-out:utility.exe -resource:PackageInfo.config,PackageInfo.config -resource:Data,Data u.cs");
            File.Copy(Path.Combine(dir, "utility.exe"), Path.Combine(dir, "unsigned.exe"));
            // A key and certificate made here, Authenticode-signing the utility.
            Run(dir, "makecert", "-n CN=ProofsTestSigner -r -sv signer.pvk signer.cer");
            Run(dir, "cert2spc", "signer.cer signer.spc");
            Run(dir, "signcode", "-spc signer.spc -v signer.pvk utility.exe");

            string Package(string name, string utility, byte[] cab)
            {
                string path = Path.Combine(dir, name);
                using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                {
                    zip.CreateEntryFromFile(Path.Combine(dir, utility), "utility.exe");
                    using (var s = zip.CreateEntry("Data.cab").Open()) s.Write(cab, 0, cab.Length);
                }
                return path;
            }

            var parser = new PackageParserFactory().CreatePackageParser(Package("good.zip", "utility.exe", data));
            Assert.Equal("Proofs Web", parser.ProductName);
            parser.ValidatePackage(new SignatureValidatorFactory(), new SubjectEquator());

            var tampered = new PackageParserFactory().CreatePackageParser(Package("tampered.zip", "utility.exe", new byte[] { 9, 9 }));
            Assert.Contains("does not match", Assert.Throws<SignatureValidationException>(
                () => tampered.ValidatePackage(new SignatureValidatorFactory(), new SubjectEquator())).Message);

            var unsigned = new PackageParserFactory().CreatePackageParser(Package("unsigned.zip", "unsigned.exe", data));
            Assert.Contains("not signed", Assert.Throws<SignatureValidationException>(
                () => unsigned.ValidatePackage(new SignatureValidatorFactory(), new SubjectEquator())).Message);
        }

        [Fact]
        public void WebDeployDecompressor_RelaysTheSyncMessagesToItsObservers()
        {
            string dir = ProgramRunner.TempFolder("depkg"), package = Path.Combine(dir, "web.zip");
            using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("Default.htm").Open()))
                writer.Write("<html/>");
            var decompressor = new EpicPackDecompressorFactory(Epic.Release.Diagnostics.MessageType.Information).GetDecompressor(Epic.Release.Administration.PackageCompressionType.WebDeploy);
            var messages = new System.Collections.Generic.List<string>();
            ((Epic.Release.Diagnostics.IAutomationObservable)decompressor).VerboseLogged += (o, e) => messages.Add(e.Message);

            Assert.True(decompressor.TryDecompress(package, Path.Combine(dir, "site"), false));
            Assert.Contains(messages, m => m.StartsWith("Adding file"));
        }
    }
}
