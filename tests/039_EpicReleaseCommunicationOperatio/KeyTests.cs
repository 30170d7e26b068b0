using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using DorroRio.Communication.Configuration;
using EcfDatabaseServer;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Math;
using Xunit;

namespace Proofs.Tests.OperationalDatabase
{
    /// <summary>Client keys registered, looked up, updated and revoked in the server's key infrastructure.</summary>
    [Collection("EcfServer")]
    public class KeyTests
    {
        internal static readonly Guid Known = Guid.Parse("0d16635f-cd8d-4c68-9c07-3be56259d018");

        /// <summary>The public key of a key pair in the PEM form the key infrastructure registers.</summary>
        internal static string Pem(RSA rsa)
        {
            RSAParameters key = rsa.ExportParameters(false);
            return "-----BEGIN RSA PUBLIC KEY-----\n" + Convert.ToBase64String(new RsaPublicKeyStructure(new BigInteger(1, key.Modulus), new BigInteger(1, key.Exponent)).GetEncoded()) + "\n-----END RSA PUBLIC KEY-----\n";
        }

        [Fact]
        public void ClientKeysAreRegisteredLookedUpAndRevoked()
        {
            string dir = ProgramRunner.TempFolder("odb-eki");
            new DorroRio.Models.ApplicationConfigFile(Path.Combine(dir, "AppConnection.config")).Save();
            EnvironmentConfiguration.Load(Path.Combine(dir, "AppConnection.config"));
            var server = new EcfServer(DataSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml")));
            server.Start(0);
            using (server)
            using (var connection = (OdbConnection)OdbConnectionWrapper.GetConnection(new OdbEnvironment { Id = "PROOFS", Hostname = "127.0.0.1", Port = server.Port, FixedKey = "FIXED_KEY_PLACEHOLDER" }))
            {
                EkiMethodsWrapperHandler eki = new EkiMethodsWrapperFactory().Create(connection);
                var mnemonics = new[] { EnvironmentCommandRestrictionMnemonic.MyChartWeb };
                Guid added = Guid.NewGuid(), refused = Guid.NewGuid();
                var registered = eki.BulkRegisterClients(new[]
                {
                    new BulkRegisterInfo { ClientGuid = added, PublicKey = Pem(RSA.Create()), ApplicationMnemonics = mnemonics },
                    new BulkRegisterInfo { ClientGuid = refused, PublicKey = "not a key", ApplicationMnemonics = mnemonics }
                }).ToList();
                Assert.True(registered[0].Succeed);
                Assert.InRange(registered[0].ExpirationTime, DateTime.UtcNow.AddDays(364), DateTime.UtcNow.AddDays(366));
                Assert.Contains("not an RSA public key", registered[1].ErrorMessage);

                var found = eki.GetAllEnvironmentInformation(new[] { Known, added, refused }, "PROOFS").ToDictionary(i => i.Guid);
                Assert.Equal(new[] { true, true, false }, new[] { Known, added, refused }.Select(g => found[g].KeyFound));
                Assert.Equal(mnemonics, found[added].ApplicationMnemonics.ToArray());

                Assert.True(eki.UpdateApplicationMnemonicsPerGuid(new[] { new UpdateCommandRestrictionMnemonicsInfo { ClientGuid = refused, AppMnemonics = mnemonics } }).Single().ErrorMessage.Contains("not registered"));
                Assert.True(eki.RevokeKeysForGuids(new[] { added }).Single().Succeed);
                Assert.False(eki.GetAllEnvironmentInformation(new[] { added }, "PROOFS").Single().KeyFound);
            }
        }
    }
}
