/*
 * Signs text with an RSA key that is imported from a CSP blob. The private key is an embedded
 * array unless a non-empty binary registry value under the local machine hive overrides it. The
 * SHA-256 signature over the text's ASCII bytes is Base64-encoded and paired with DistributedGuid.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Security.KeyInfrastructure
{
	public class EpicKeyInfrastructure : IKeyInfrastructure
	{
		public string DistributedGuid
		{
			get
			{
				return "{XXXXXXXX-GUID-TEST-GUID-XXXXXXXXXXXX}";
			}
		}

		public byte[] GetDistributedPrivateKey()
		{
			var defaultKey = new byte[] { /* PRIVATE_KEY_BLOB_PLACEHOLDER */ };

			var key = Registry.LocalMachine.OpenSubKey("Software\\WOW6432Node\\Epic Systems Corporation\\Ecf");
			if (key != null)
			{
				// The cast throws InvalidCastException if the value exists but is not binary.
				var registryKey = (byte[])key.GetValue("PrivateKeyOverride");
				if (registryKey != null && registryKey.Length > 0)
				{
					defaultKey = registryKey;
				}
			}

			// Returns a clone so that callers cannot change the stored key array.
			return (byte[])defaultKey.Clone();
		}

		public byte[] GetDistributedPublicKey()
		{
			return (byte[])new byte[] { /* PUBLIC_KEY_BLOB_PLACEHOLDER */ }.Clone();
		}

		public AuthenticationData GetAuthenticationData(string data)
		{
			// Null or empty text returns null instead of signing nothing.
			if (data == null || data == String.Empty)
			{
				return null;
			}

			byte[] result, secret;

			var provider = new CspParameters()
			{
				ProviderType = 24
			};

			using (var rsa = new RSACryptoServiceProvider(2048, provider))
			{
				secret = GetDistributedPrivateKey();

				rsa.ImportCspBlob(secret);
				// ASCII encoding turns each non-ASCII character into '?', so a verifier must hash
				// the same ASCII bytes.
				result = rsa.SignData(Encoding.ASCII.GetBytes(data), CryptoConfig.MapNameToOID("SHA256"));

			}
			return new AuthenticationData(DistributedGuid, Convert.ToBase64String(result));
		}
	}
}
