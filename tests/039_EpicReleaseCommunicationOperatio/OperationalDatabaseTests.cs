using System;
using System.IO;
using System.Linq;
using DorroRio.Communication;
using DorroRio.Communication.Configuration;
using EcfDatabaseServer;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Search;
using Proofs.Tests.EpicRelease;
using Xunit;

namespace Proofs.Tests.OperationalDatabase
{
    /// <summary>The operational-database client and its cmdlets against the database server stand-in.</summary>
    [Collection("EcfServer")]
    public class OperationalDatabaseTests
    {
        private static EcfServer StartServer()
        {
            var server = new EcfServer(DataSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml")));
            server.Start(0);
            return server;
        }

        private static string Environment(EcfServer server, string fixedKey = "FIXED_KEY_PLACEHOLDER")
        {
            return "[pscustomobject]@{Id='PROOFS';Hostname='127.0.0.1';Port=" + server.Port + ";FixedKey='" + fixedKey + "';TlsPreference='NotDefined'}";
        }

        [Fact]
        public void UsersAndDepartmentsAreSearchedOnTheServer()
        {
            string dir = ProgramRunner.TempFolder("odb-search");
            new DorroRio.Models.ApplicationConfigFile(Path.Combine(dir, "AppConnection.config")).Save();
            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
            using (EcfServer server = StartServer())
            using (var connection = (OdbConnection)OdbConnectionWrapper.GetConnection(new OdbEnvironment { Id = "PROOFS", Hostname = "127.0.0.1", Port = server.Port, FixedKey = "FIXED_KEY_PLACEHOLDER" }))
            {
                // Active users only: the inactive DOCTOR2 stays out.
                var users = new UserSearchExecutor(connection).GetUserRecords("doctor", 10).ToList();
                Assert.Equal(new[] { "DOCTOR1" }, users.Select(u => u.ExternalId));
                Assert.Equal("Doctor, One", users[0].DisplayName);

                var departments = new DepartmentsSearchExecutor(connection);
                Assert.Equal(new[] { "ICU East", "ICU Old", "ICU West" }, departments.GetDepartments("ICU", 0, true).Select(d => d.Title));
                Assert.Equal(new[] { "10", "11" }, departments.GetDepartments("ICU", 2, false).Select(d => d.InternalId));
                Assert.Equal("ICU West", departments.GetDepartmentDisplay("11"));

                // Categories come two at a time; the executor asks for more until a short page.
                var categories = new CategorySearchExecutor(connection);
                Assert.Equal(new[] { "MD", "RN", "RPH", "RT", "NP" }, categories.GetCategories("EMP", "7", 2).Select(c => c.Abbr));
                Assert.Equal("Nurse Practitioner", categories.GetSpecificCategory("EMP", "7", "Nurse P").Title);
                var refused = Assert.Throws<ApplicationException>(() => categories.GetCategoryAbbreviations("EMP", "99"));
                Assert.True(refused.Message.Contains("There is no category list EMP 99"), refused.Message);
            }
        }

        [Fact]
        public void ConnectionTestReportsEachEnvironmentAndTheOneTheServerRefuses()
        {
            using (EcfServer server = StartServer())
            {
                string dir = ProgramRunner.TempFolder("odb-test");
                new DorroRio.Models.ApplicationConfigFile(Path.Combine(dir, "AppConnection.config")).Save();
                EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
                var runner = new Epic.Release.Communication.OperationalDatabase.Commands.TestEcfConnectionOdbCmdletRunner(new DefaultOdbConnectionFactory());
                var verbose = new System.Collections.Generic.List<string>();
                var errors = new System.Collections.Generic.List<string>();
                runner.VerboseLogged += (s, e) => verbose.Add(e.Message);
                runner.ErrorLogged += (s, e) => errors.Add(e.Message.ToString());
                runner.Run(new[]
                {
                    new OdbEnvironment { Id = "PROOFS", Hostname = "127.0.0.1", Port = server.Port, FixedKey = "ANOTHER_KEY" },
                    new OdbEnvironment { Id = "PROOFS2", Hostname = "127.0.0.1", Port = server.Port, FixedKey = "FIXED_KEY_PLACEHOLDER" }
                }, Epic.Release.Diagnostics.MessageType.Error);
                Assert.StartsWith("Failed to connect to PROOFS.", Assert.Single(errors));
                Assert.Contains("Successfully connected to PROOFS2", verbose);
            }
        }

        [Fact]
        public void CmdletsWriteTheFilesTheEcfClientReadsAndTestConnections()
        {
            using (EcfServer server = StartServer())
            {
                string dir = ProgramRunner.TempFolder("odb-cmdlets");
                string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Communication.OperationalDatabase.dll");
                (string output, string error) = Pwsh.Run(
                    "Import-Module '" + module + "'; $d = '" + dir + "'; $env = " + Environment(server) + "\n" +
                    "Save-AppConnectionConfiguration -Path \"$d/AppConnection.config\" -EnvironmentDirectories $d -WorkstationId WS1 -Overwrite\n" +
                    "[DorroRio.Communication.Configuration.EnvironmentConfiguration]::Load(\"$d/AppConnection.config\")\n" +
                    "Export-ECSMECFConfiguration -EnvironmentConfiguration $env -Path \"$d/PROOFS.env.config\" -Confirm:$false\n" +
                    "Export-ECSMClientConfiguration -EnvironmentConfiguration $env -Path \"$d/client.env\" -DefaultEnvId PROOFS\n" +
                    "Test-ECSMECFConnection -EnvironmentConfiguration $env -ErrorMessageType Warning 3>&1 | % { 'W: ' + $_ }\n");
                Assert.True(error == "", error + output);
                // pwsh on Linux has no CNG (SHA1Cng, the handshake's hash): the connection stops there and the cmdlet
                // reports it as the message type asked for.
                Assert.Contains("W: Failed to connect to PROOFS", output);
                Assert.Contains("DefaultEnvironment=\"PROOFS\"", File.ReadAllText(Path.Combine(dir, "client.env")));

                // The ECF client reads both files the cmdlets wrote and reaches the server through them.
                EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
                Assert.Equal("WS1", EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId.Id);
                using (Connection connection = Connection.Create("PROOFS", ConnectionTypes.Primary))
                {
                    Assert.Equal(ConnectionState.Open, connection.State);
                }
            }
        }

        [Fact]
        public void ExportsMergeEnvironmentsAndAppConnectionKeepsItsWorkstationWithoutOverwrite()
        {
            string dir = ProgramRunner.TempFolder("odb-merge");
            string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Communication.OperationalDatabase.dll");
            (string output, string error) = Pwsh.Run(
                "Import-Module '" + module + "'; $d = '" + dir + "'\n" +
                "Save-AppConnectionConfiguration -Path \"$d/AppConnection.config\" -WorkstationId WS1 -Overwrite\n" +
                "Save-AppConnectionConfiguration -Path \"$d/AppConnection.config\" -WorkstationId WS2 -EnvironmentDirectories $d\n" +
                "foreach ($id in 'ONE','TWO') { Export-ECSMECFConfiguration -EnvironmentConfiguration ([pscustomobject]@{Id=$id;Hostname='127.0.0.1';Port=1;FixedKey='K'}) -Path \"$d/all.env.config\" -Confirm:$false }\n" +
                "Export-ECSMClientConfiguration -EnvironmentConfiguration ([pscustomobject]@{Id='ONE';Hostname='h';Port=1;FixedKey='K'}) -Path \"$d/c.env\" -DefaultEnvId TWO 2>&1 | % { 'E: ' + $_ }\n");
            Assert.True(error == "", error + output);
            Assert.Contains("E: Failure while exporting", output);
            Assert.False(File.Exists(Path.Combine(dir, "c.env")));

            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
            Assert.Equal("WS1", EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId.Id);
            Assert.Equal(new[] { "one", "two" }, EnvironmentConfiguration.Environments.OrderBy(e => e));
        }

        [Fact]
        public void AppConnectionKeepsItsDirectoriesWhenNoneAreGiven()
        {
            string dir = ProgramRunner.TempFolder("odb-dirs");
            string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Communication.OperationalDatabase.dll");
            (string output, string error) = Pwsh.Run(
                "Import-Module '" + module + "'; $d = '" + dir + "'\n" +
                "Save-AppConnectionConfiguration -Path \"$d/AppConnection.config\"\n" +
                "Save-AppConnectionConfiguration -Path \"$d/AppConnection.config\" -WorkstationId WS1 -Overwrite\n");
            Assert.True(error == "", error + output);
            var file = new DorroRio.Models.ApplicationConfigFile(Path.Combine(dir, "AppConnection.config"));
            file.Load();
            Assert.Equal(new[] { dir }, file.EnvironmentDirectories);
        }

        [Fact]
        public void EcfExportWritesEveryPathAfterOneThatHoldsTheEnvironmentsAlready()
        {
            string dir = ProgramRunner.TempFolder("odb-paths");
            string module = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Epic.Release.Communication.OperationalDatabase.dll");
            (string output, string error) = Pwsh.Run(
                "Import-Module '" + module + "'; $d = '" + dir + "'; $env = [pscustomobject]@{Id='ONE';Hostname='127.0.0.1';Port=1;FixedKey='K'}\n" +
                "Export-ECSMECFConfiguration -EnvironmentConfiguration $env -Path \"$d/a.env.config\" -Confirm:$false\n" +
                "Export-ECSMECFConfiguration -EnvironmentConfiguration $env -Path \"$d/a.env.config\",\"$d/b.env.config\" -Confirm:$false\n");
            Assert.True(error == "", error + output);
            Assert.True(File.Exists(Path.Combine(dir, "b.env.config")));
        }

        private class AlwaysValid : Epic.Release.Data.ICacheValidationAccessor
        {
            public bool IsValid() => true;
            public void Reset() { }
        }

        [Fact]
        public void ConnectionCacheRetriesAnEnvironmentWhoseFirstRetrievalFailed()
        {
            int calls = 0;
            var cache = new Epic.Release.Communication.OperationalDatabase.Caching.MultipleEnvironmentConnectionCache<string>(
                System.Threading.Timeout.InfiniteTimeSpan, id => ++calls == 1 ? throw new ApplicationException("down") : "env" + id, new AlwaysValid());

            Assert.Throws<ApplicationException>(() => cache.Get(7, false));
            Assert.Equal("env7", cache.Get(7, false));
            Assert.Equal("env7", cache.Get(7, false));
            Assert.Equal(2, calls);
        }
    }
}