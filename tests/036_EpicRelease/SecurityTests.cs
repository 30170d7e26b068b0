using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Epic.Release.Security;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class SecurityTests
    {
        [Fact]
        public void AesEncryptAdapter_RoundTripsAndChecksKeyAndIvLengths()
        {
            byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            IEncryptor<byte[], byte[]> aes = new AesEncryptAdapter(() => key, new byte[16]);
            byte[] plain = Encoding.UTF8.GetBytes("connection string");

            byte[] encrypted = aes.Encrypt(plain);

            Assert.NotEqual(plain, encrypted);
            Assert.Equal(plain, aes.Decrypt(encrypted));
            Assert.ThrowsAny<ArgumentException>(() => new AesEncryptAdapter(() => key, new byte[8]));
            IEncryptor<byte[], byte[]> badKey = new AesEncryptAdapter(() => new byte[10], new byte[16]);
            Assert.ThrowsAny<ArgumentException>(() => badKey.Encrypt(plain));
        }

        // A 1024-bit RSA key and its self-signed certificate (CN=h036a-test), PKCS#12 with password "p".
        private const string Pfx =
            "MIIGAQIBAzCCBccGCSqGSIb3DQEHAaCCBbgEggW0MIIFsDCCAq8GCSqGSIb3DQEHBqCCAqAwggKcAgEAMIIClQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQIQOp24AQpXy8CAggAgIICaBFI/hkPLr0pcGe+AoJtGpfYSjJ3s4cUsxxr6ziW4qPAZ6rkLAs6MpwiM/vb2YUnnh8dGVPi/Qp4v+ZONWQ2bY+1U0eGIKxu8+SpcFwKZIscoyckCrCLPaEa8xrvZBNzLCD0G0LAFRGOD8Xwz6uiwm6N42y9NH94nYuxcgb6oWfeqSkv5acwofxuOGOMhMtFy+q/wdidPwFppEbshkaw8k1WCnRKFEoAr2pMKVTAgwNs+cN1ISv5/Hu+TpG9TuhAS94ng68ofW/+ez7dJXx+c+JoJsaOtJHP2gBoA4qQOGgOS++u6Ro8PVGNSdrnn5uqluW6eDOEpAxAAHR2AorIvzD8vBWcjm4FVNe8dlqsEiS/XYhDC60Ux2Tmcs0g/KncEOrRRHM8FL/jGIGKg0xIxBLxiAy89/Fvt43iGWPAoXjD2PCaVHtQh7YjDVYcOyuIR7TWY5ebn8HGlza6I1biLMfkHDTCilCRCJTfOXESG1s5FxLz89nuxTtECdcD39CzNSfw6eQ5ttxemn8HV4Cdgp449q8O2deuW4siy+iVtyyZ0yWHMGLFT9XzbPQB3ziVFo+6mmgRqGwtwlM10nLNr4OFfvrIh4CcJeFszjdBaYwxtGPM79ZbDARab1NCY+9irvvG7ZMoPnJXAw3ZaMrz8LDcAdQpmNi8XEKAc1lOnMqN2oB9jFLNLw2158yfJIrKa6WRColinEQJ8ck2+jM5IbQ4nEF6FfC+IYCRfIopoGPIIslvCC6ZedCAW+5tIcU63ZWWeSfI7eg99rNX/sv+N40yYc+fFLjlsVZ1Q/5jN5lWBbLugusFKj0wggL5BgkqhkiG9w0BBwGgggLqBIIC5jCCAuIwggLeBgsqhkiG9w0BDAoBAqCCAqYwggKiMBwGCiqGSIb3DQEMAQMwDgQIS1eNY6UxHCECAggABIICgKWBYfa0ai+1gQWb9HYe9CsTVwLt6LZC1aGnP+Dp9/MfXDimEK/LtvU7eYgvlJqMuXiRklFEPFcsCeEMMAd28kzCzUiCmCRUbZMPDbx0Yqa1PwIyvNNVWy6HdU/R2gYpO+0hE0nffZwA1T25MkTfvzgcHupbIzSQEs7iwuYvp5uWpFFOeVcgc2474BCBFuVLCqasbbz7IlYzLlBmNJPuCYejKuO6VmmP7OMLY0yXwH56RAfXfF+XnJcXGV2nVHa3jqOLb7gy1iHurWELOai8gBD2F3iKg0aPChV7UGPRD1GoJD6Pb8w+tZsyuyahQuGLT5GF80EpMmKExZeZT+v5nzna44OZQoXzy8neuvqnqahx3QMKqXVgt3GMyXNSjY07/I283hz3lPIiao5KV94yc4IJAJkCyLlCMgNQPTkKcSZXXhuY+ttw/nk+5Aehg+fRdAnX1LMIzhy51hjl58sXyB9ZwDy1qNPzZzhg49d0Nh8LjpV01iEKZ3VJjs4ZIG0BGrg8WwJJI9RIE3YK6DjyjnEBqVhRO45d1jiHeHFGL//ZvLjk7Vf1mxpOTftzJk7T1iF30H/mg1xieBAnqM66NxVGBQmmzotyRcJ6uQbhzzWNZWaOrkGtFrFKulyyPZC0jVh/vQKkr9fm5lie+qXAgyDBZyNZsusk64k1JJmrOvw1BekgPIN95GjBKltHa7vbiqWsqJGAQsDn/DSn4Mkkydc7zxMTRrgHd1Nvrk7dcS8nKlcyk6EyQFViOQoY6HU8ilzTh6N5chVW6hmkOOiFWEtJIoT11ZrEhnPWEahun6s7+wGXjzjrSFgBBNJ9H5RhljpXGzhTEGuZljz4hoymH0oxJTAjBgkqhkiG9w0BCRUxFgQU51lfQN7gCMPFPDBx3/+1uArUGL4wMTAhMAkGBSsOAwIaBQAEFLkasqDYkMHhocpeBZjuBbUarmmABAjJM2yQ5f7QnAICCAA=";

        [Fact]
        public void RsaCertificateEncryptAdapter_EncryptsWithTheStoredCertificatesPublicKey()
        {
            var withKey = new X509Certificate2(Convert.FromBase64String(Pfx), "p", X509KeyStorageFlags.Exportable);
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(new X509Certificate2(withKey.RawData));
            try
            {
                var adapter = new RsaCertificateEncryptAdapter(withKey.Thumbprint.ToLowerInvariant(), StoreName.My, StoreLocation.CurrentUser);
                byte[] plain = Encoding.UTF8.GetBytes("secret");

                Assert.True(adapter.CertificateExists());
                byte[] encrypted = adapter.Encrypt(plain);
                Assert.Equal(plain, ((RSACryptoServiceProvider)withKey.PrivateKey).Decrypt(encrypted, true));
                // The store here holds the public certificate only, so decryption names the missing key.
                Assert.Contains("does not contain a private key", Assert.ThrowsAny<Exception>(() => adapter.Decrypt(encrypted)).Message);
                Assert.False(new LocalMachineRsaCertificateEncryptAdapter("00").CertificateExists());
            }
            finally
            {
                store.Remove(new X509Certificate2(withKey.RawData));
                store.Close();
            }
        }

        [Fact]
        public void HashHelpers_ComputeTheNamedAlgorithmAndKeepTheReferenceHash()
        {
            IHashAlgorithm sha = new HashAlgorithmFactory().Create(HashAlgorithmType.Sha256);
            byte[] data = Encoding.ASCII.GetBytes("abc");

            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", BitConverter.ToString(sha.ComputeHash(data)).Replace("-", ""));
            Assert.Equal(sha.ComputeHash(data), sha.ComputeHash(new MemoryStream(data)));
            var reference = new PredefinedReferenceHashProvider(HashAlgorithmType.MD5, "900150983cd24fb0d6963f7d28e17f72");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", reference.GetReferenceHash());
            Assert.Throws<ArgumentNullException>(() => new PredefinedReferenceHashProvider(HashAlgorithmType.MD5, ""));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PredefinedReferenceHashProvider((HashAlgorithmType)99, "x"));
        }
    }
}
