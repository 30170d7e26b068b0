using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Epic.Kiosk.Distributed;
using Epic.Release.Validation;
using Epic.Release.Validation.IO;
using Epic.Release.Validation.Web;
using Xunit;

namespace Proofs.Tests.EpicReleaseValidation
{
    /// <summary>A set as the sets of other parts are written: files that must be there, folders that should be.</summary>
    public class FolderSetConfiguration
    {
        public string[] RequiredFiles { get; set; }
        public string[] RecommendedDirectories { get; set; }
    }

    public class FolderValidationSet : ValidationSetBase
    {
        private readonly FolderSetConfiguration _configuration;

        public FolderValidationSet(FolderSetConfiguration configuration) => _configuration = configuration;

        protected override IEnumerable<IValidation> GetValidations()
        {
            yield return new CompositeFileSystemValidation(
                _configuration.RequiredFiles.Select(f => (IFileSystemValidation)new FileValidation(new FileSystemValidationConfiguration(f)))
                .Concat(_configuration.RecommendedDirectories.Select(d => new DirectoryValidation(new FileSystemValidationConfiguration(d) { TreatAbsentResourceAsWarning = true }))));
        }
    }

    public class ValidationSetRunnerTests
    {
        [Fact]
        public void Run_MissingRequiredFilesAreErrors_MissingRecommendedFolderAWarning_WorstWins()
        {
            // The checks take Windows paths (FileSystemOperations.IsWindowsPathValid); none of these exist on this machine.
            var set = SetParameters.Run(typeof(FolderValidationSet), new FolderSetConfiguration
            {
                RequiredFiles = new[] { @"C:\Epic\bin\Epic.Release.dll", @"C:\Epic\bin\Epic.Release.Validation.dll" },
                RecommendedDirectories = new[] { @"C:\Epic\logs" }
            });

            Assert.Equal(ValidationStatus.Error, set.OverallStatus);
            Assert.Equal("FileSystem/3=Error", SetParameters.Summary(set));
            Assert.Equal("3 recommended or required files and directories were not found.", set.InnerResults[0].SimpleResult.Description);
        }

        [Fact]
        public void Run_RejectsUnknownSetType_EmptySet_AndPoolStateOtherThanStartedOrStopped()
        {
            Assert.Throws<TypeLoadException>(() => new ValidationSetRunner(new SetParameters
            {
                ValidationSetTypeName = "Epic.Kiosk.Distributed.NoSuchSet, Epic.Kiosk.Distributed",
                ValidationSetConfigurationTypeName = typeof(WelcomeWebValidationSettings).AssemblyQualifiedName,
                ValidationSetConfigurationData = "{}"
            }).Run());

            var empty = Assert.Throws<InvalidOperationException>(() => SetParameters.Run(typeof(WelcomeWebValidationSet),
                new WelcomeWebValidationSettings { Instances = new WelcomeWebInstance[0] }));
            Assert.Equal("The validation set cannot be empty.", empty.Message);

            // The console set's configuration leaves the expected pool state at its default (Starting).
            Assert.Throws<ArgumentOutOfRangeException>(() => new ValidationSetRunner(new SetParameters
            {
                ValidationSetTypeName = "Epic.Reporting.Analytical.Console.Distributed.ClarityConsoleValidationSet, Epic.Reporting.Analytical.Console.Distributed",
                ValidationSetConfigurationTypeName = "Epic.Reporting.Analytical.Console.Distributed.ClarityConsoleValidationSettings, Epic.Reporting.Analytical.Console.Distributed",
                ValidationSetConfigurationData = "{\"DatalinkServiceName\":\"Datalink\",\"ConsoleServiceName\":\"Console\",\"WebsiteName\":\"Reporting\",\"WebAppName\":\"Console\",\"ExpectedServiceStatus\":4}"
            }).Run());
        }

        [Fact]
        public void WebRequest_AfterATimeoutSendsANewRequestWithTheTimeoutDoubled()
        {
            // A web app that never answers its first connection and answers the next.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient unanswered = null;
            new System.Threading.Thread(() =>
            {
                try
                {
                    unanswered = listener.AcceptTcpClient();
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        stream.Read(new byte[4096], 0, 4096);
                        byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK");
                        stream.Write(ok, 0, ok.Length);
                    }
                }
                catch (SocketException)
                {
                    // stopped before a second request came
                }
            }) { IsBackground = true }.Start();
            try
            {
                var configuration = new WebRequestValidationConfiguration(new Uri($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/Health"), null, "Health")
                {
                    InitialTimeout = TimeSpan.FromSeconds(1), DelayBetweenAttempts = TimeSpan.Zero
                };
                Assert.Equal(ValidationStatus.Valid, new WebRequestValidation(configuration).Validate().Status);
            }
            finally
            {
                unanswered?.Close();
                listener.Stop();
            }
        }
    }
}
