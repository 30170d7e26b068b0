using System;
using System.IO;
using System.Text;
using DorroRio.Security;
using DorroRio.Security.Cryptography;
using DorroRio.Security.KeyInfrastructure;
using Xunit;

namespace Proofs.Tests.DorroRioSecurity
{
    public class SecurityTests
    {
        [Fact]
        public void Aes_RoundTripsAndDbCommCryptKeepsWorkingAcrossCalls()
        {
            byte[] key = KeyDerivation.AesGenerateKeyBytes(256), iv = AES.CreateRandomIV();
            string cipher = AES.Aes256EncryptBase64("patient 42 ö", key, iv);
            Assert.NotEqual(cipher, AES.Aes256EncryptBase64("patient 42 ö", key));
            Assert.Equal("patient 42 ö", AES.Aes256DecryptString(cipher, key, iv));

            using (var crypt = new DBCommCrypt(key))
            {
                string first = crypt.Encrypt("SELECT 1"), second = crypt.Encrypt("SELECT 1");
                Assert.Equal(first, second);
                Assert.Equal("SELECT 1", crypt.Decrypt(second));
            }
            Assert.Throws<ArgumentException>(() => new DBCommCrypt(new byte[16]));

            byte[] aad = Encoding.ASCII.GetBytes("hdr"), gcmKey = KeyDerivation.AesGenerateKeyBytes(128);
            byte[] sealedMessage = AESGCM.Encrypt(Encoding.UTF8.GetBytes("vitals"), gcmKey, aad);
            Assert.Equal("vitals", Encoding.UTF8.GetString(AESGCM.Decrypt(sealedMessage, gcmKey, aad.Length)));
            sealedMessage[sealedMessage.Length - 1] ^= 1;
            Assert.Null(AESGCM.Decrypt(sealedMessage, gcmKey, aad.Length));
        }

        [Fact]
        public void KeyInfrastructure_SignsWithTheSavedKeyPairAndVerifies()
        {
            string server = "proofs-" + Guid.NewGuid().ToString("N");
            using (var eki = new EpicKeyInfrastructure(server))
            {
                Assert.True(eki.IsMappedToDefaultGuidKeyPair);
                Assert.Throws<InvalidOperationException>(() => eki.CreateAndSaveGuidKeyPair());
                Assert.True(eki.TryObtainLock(out IDisposable releaser));
                eki.CreateAndSaveGuidKeyPair();
                Assert.False(eki.IsMappedToDefaultGuidKeyPair);
                Assert.False(eki.DidGuidOrPubKeyChange());

                AuthenticationData data = eki.GetAuthenticationData("2026-12-13T10:00:00");
                Assert.Equal(eki.MachineGuid, data.MachineGuid);
                Assert.True(eki.VerifyAuthenticationData("2026-12-13T10:00:00", data.Base64EncodedSignature));
                Assert.False(eki.VerifyAuthenticationData("2026-12-13T10:00:01", data.Base64EncodedSignature));
                releaser.Dispose();
            }

            using (var again = new EpicKeyInfrastructure(server))
            {
                Assert.False(again.IsMappedToDefaultGuidKeyPair);
                Assert.StartsWith("-----BEGIN RSA PUBLIC KEY-----", again.GetPublicKey());
            }
        }

        [Fact]
        public void SignatureHelper_SignsAFileAndRefusesItOnceModified()
        {
            string dir = ProgramRunner.TempFolder("sign023"), file = Path.Combine(dir, "app.config"), key = Path.Combine(dir, "app.key");
            File.WriteAllText(file, "<configuration/>");
            SignatureHelper.CreateKeyFile(key);
            SignatureHelper.Sign(file, key);
            Assert.Equal(16, SignatureHelper.ValidateSignature(file).Length);

            File.AppendAllText(file, " ");
            var e = Assert.Throws<SignatureValidationException>(() => SignatureHelper.ValidateSignature(file));
            Assert.Contains("modified", e.Message);
        }

        [Fact]
        public void SignatureHelper_NamesAMissingFileOrFolder()
        {
            string missing = Path.Combine(ProgramRunner.TempFolder("sign023"), "gone");
            Assert.EndsWith("File or folder: " + missing + ".", Assert.Throws<SignatureValidationException>(() => SignatureHelper.ValidateSignature(missing)).Message);
            Assert.EndsWith("File or folder: " + missing + ".", Assert.Throws<SignatureValidationException>(() => SignatureHelper.Sign(missing, missing)).Message);
        }

        [Fact]
        public void Totp_GivesTheRfc6238CodesForKnownTimes()
        {
            // RFC 6238 appendix B secret "12345678901234567890", six-digit codes.
            string secret = "GEZDGNBVGY3TQOJQGEZDGNBVGY3TQOJQ";
            Assert.Equal("287082", TotpProvider.GenerateTotp(secret, TotpProvider.GetInterval(new DateTime(1970, 1, 1, 0, 0, 59, DateTimeKind.Utc), 30)));
            Assert.Equal("081804", TotpProvider.GenerateTotp(secret.ToLowerInvariant(), TotpProvider.GetInterval(new DateTime(2005, 3, 18, 1, 58, 29, DateTimeKind.Utc), 30)));
            Assert.Equal(20, TotpProvider.Base32Encode(TotpProvider.GenerateSecretKey()).Length);
        }

        [Fact]
        public void Password_ChecksHashesByCase()
        {
            string hash = EpicPassword.HashPassword("Secret1", 1, false);
            Assert.True(EpicPassword.CheckPassword("SECRET1", hash, false));
            Assert.False(EpicPassword.CheckPassword("Secret2", hash, false));
            Assert.False(EpicPassword.CheckPassword("secret1", EpicPassword.HashPassword("Secret1", 2), true));
        }
    }
}
