using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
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
        public void Aes_RoundTripsAnEmptyText()
        {
            byte[] key = KeyDerivation.AesGenerateKeyBytes(256);
            Assert.Equal("", AES.Aes256DecryptString(AES.Aes256EncryptBase64("", key), key));
            using (var crypt = new DBCommCrypt(key))
                Assert.Equal("", crypt.Decrypt(crypt.Encrypt("")));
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

        // A CA and two certificates it issued to the same key, valid 2026-2126 and 2020-2021.
        private const string TokenCa = "MIIBszCCARygAwIBAgIBATANBgkqhkiG9w0BAQsFADAUMRIwEAYDVQQDDAlQcm9vZnMgQ0EwIBcNMjYwMTAxMDAwMDAwWhgPMjEyNjAxMDEwMDAwMDBaMBQxEjAQBgNVBAMMCVByb29mcyBDQTCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEAyRjVk5aYzYNULWoBnl9gIjfzJBLS1/pfjZe1RBs5c2CsRFj2moWXR/Jk0SBqRVzqPXVzuZb7Vq2cvv88ny21NfwN375BlOJLXf2APAlaDY4wwOLw006kI/3Hr5/YLjGTkzd0YmI9WJL0WYG3hraaWh3zXYMeArncxoeWOyOG/H0CAwEAAaMTMBEwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQBpv8Jfg7Hc3owQhN9GcwylRVqyBpY55v57XSeqN1NT64iws/VbaDceFWgLqzXcQETxIPMg89/lAO6UIYGYw3ntKfaSaqtiP4RBH7akbI7m+WxerssW/hA9yf1izbAfVS8lAb9nqYmCM+YtCA0kKW8o0xxld99LQrlXp6HnEy3+XQ==";
        private const string TokenCert = "MIIBoTCCAQqgAwIBAgIBAjANBgkqhkiG9w0BAQsFADAUMRIwEAYDVQQDDAlQcm9vZnMgQ0EwIBcNMjYwMTAxMDAwMDAwWhgPMjEyNjAxMDEwMDAwMDBaMBcxFTATBgNVBAMMDFByb29mcyB0b2tlbjCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEAw+YGjGx3Vb3tjOPfMnc3ANNgHo/1E7k8qnjaJDa7OVBu5JH2SmSY2gt9wkjSPcbiD9hmnfb7CQF16USxx4mrUwBJq99ojNrACx3WVLM85/9rr8SJjWHnvWdu33aUjjGyTQqihO3Hvib0VC0E54+Wj3ka3NKqrvB2/hgkCgUQpBUCAwEAATANBgkqhkiG9w0BAQsFAAOBgQDIZs/KMiZFDslm0J3YyJgXTG8gRw4D5YrIzJrXiBTJUokg4yYd2gca7KTYtFiyOkawmZCcmQ3NdHWE2leZCXO0KKFeaXVqMs0KeMr6+pjTMGfJVl4PLA36Cykkg9C0Kbp8N1jCuuy+FvNowZfscxjfhPPZCR6Y2TB+qaf4wv7lRw==";
        private const string ExpiredTokenCert = "MIIBnzCCAQigAwIBAgIBAzANBgkqhkiG9w0BAQsFADAUMRIwEAYDVQQDDAlQcm9vZnMgQ0EwHhcNMjAwMTAxMDAwMDAwWhcNMjEwMTAxMDAwMDAwWjAXMRUwEwYDVQQDDAxQcm9vZnMgdG9rZW4wgZ8wDQYJKoZIhvcNAQEBBQADgY0AMIGJAoGBAMPmBoxsd1W97Yzj3zJ3NwDTYB6P9RO5PKp42iQ2uzlQbuSR9kpkmNoLfcJI0j3G4g/YZp32+wkBdelEsceJq1MASavfaIzawAsd1lSzPOf/a6/EiY1h571nbt92lI4xsk0KooTtx74m9FQtBOePlo95GtzSqq7wdv4YJAoFEKQVAgMBAAEwDQYJKoZIhvcNAQELBQADgYEAPXzIKon+LbSwVCiJ/QX+LVmSifHeAbvo3sYlJ0rB5T4Ry4uD+HJDKhtWw26vYBB1p28GJHhjeSiUBvKHaFMPSqup6f91vdgZAq6gYzy2v3/knjvgpn2lOaUBcF8AR1eikpn4LXE97FfeSTvYNnJ1biGj7kaVweAAB+t6nC0AbzU=";

        [Fact]
        public void TokenSignatureHelper_TrustsTheSuppliedCa_ButNoExpiredCertificate()
        {
            string dir = ProgramRunner.TempFolder("token023"), ca = Path.Combine(dir, "ca.cer"), cert = Path.Combine(dir, "token.cer"), expired = Path.Combine(dir, "expired.cer");
            File.WriteAllBytes(ca, Convert.FromBase64String(TokenCa));
            File.WriteAllBytes(cert, Convert.FromBase64String(TokenCert));
            File.WriteAllBytes(expired, Convert.FromBase64String(ExpiredTokenCert));

            new TokenSignatureHelper(cert, caCertFilename: ca);
            Assert.Throws<ArgumentException>(() => new TokenSignatureHelper(expired, caCertFilename: ca));
            Assert.Throws<ArgumentException>(() => new TokenSignatureHelper(expired, false, X509RevocationMode.NoCheck));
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
