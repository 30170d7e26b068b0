using System;
using System.IO;
using System.Linq;
using Epic.Release.IO;
using Epic.Release.Xml;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class IoXmlTests
    {
        [Fact]
        public void FileRotatorClean_DeletesOldPrefixedFilesAndTheOldestPastTheSizeLimit()
        {
            string dir = ProgramRunner.TempFolder("rotator");
            var rotator = new FileRotator(dir, "trace", "yyyyMMdd", "log");
            string old = Write(dir, "trace_old.log", 10, DateTime.Today.AddDays(-10));
            string older = Write(dir, "trace_a.log", 100, DateTime.Now.AddHours(-2));
            string newer = Write(dir, "trace_b.log", 100, DateTime.Now.AddHours(-1));
            string other = Write(dir, "other_x.log", 10, DateTime.Today.AddDays(-10));

            rotator.Clean(TimeSpan.FromDays(7), 150);

            Assert.False(File.Exists(old));
            Assert.False(File.Exists(older));
            Assert.True(File.Exists(newer));
            Assert.True(File.Exists(other));
        }

        private static string Write(string dir, string name, int size, DateTime created)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, new byte[size]);
            File.SetCreationTime(path, created);
            return path;
        }

        [SensitiveConfigurationData]
        public class Secret
        {
            public string Password { get; set; }
        }

        public class Settings
        {
            public string Server { get; set; }
            public Secret Login { get; set; }
        }

        [Fact]
        public void SensitiveXmlSerializer_LeavesMarkedDataOutOfTheXml()
        {
            var settings = new Settings { Server = "db01", Login = new Secret { Password = "hunter2" } };
            var writer = new StringWriter();

            SensitiveConfigurationDataAttribute.GetConfigurationSensitiveXmlSerializer(typeof(Settings)).Serialize(writer, settings);

            Assert.Contains("db01", writer.ToString());
            Assert.DoesNotContain("hunter2", writer.ToString());
            Assert.DoesNotContain("Login", writer.ToString());
        }

        public class Account
        {
            public string User { get; set; }
            [SensitiveConfigurationData]
            public string Password { get; set; }
        }

        public class ServiceAccount : Account { }

        [SensitiveConfigurationData]
        public class SharedAccount : Account { }

        public class Accounts
        {
            public Account Main { get; set; }
            public ServiceAccount Service { get; set; }
        }

        [Fact]
        public void SensitiveXmlSerializer_IsBuiltForABaseClassAndItsDerivedClass()
        {
            var writer = new StringWriter();

            SensitiveConfigurationDataAttribute.GetConfigurationSensitiveXmlSerializer(typeof(Accounts)).Serialize(writer, new Accounts { Service = new ServiceAccount { User = "alice", Password = "hunter2" } });

            Assert.Contains("alice", writer.ToString());
            Assert.DoesNotContain("hunter2", writer.ToString());
        }

        [Fact]
        public void Sanitize_ClearsAMarkedObjectHeldThroughItsUnmarkedBaseType()
        {
            var accounts = new Accounts { Main = new SharedAccount { User = "svc", Password = "hunter2" } };

            SensitiveConfigurationDataAttribute.Sanitize(accounts);

            Assert.Null(accounts.Main);
        }
    }
}
