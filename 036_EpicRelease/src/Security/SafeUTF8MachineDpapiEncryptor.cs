using System;
using System.Security.Cryptography;
using System.Text;

namespace Epic.Release.Security
{
	/// <summary>
	/// Protects UTF-8 text with DPAPI for the local machine, with a fixed entropy. Decrypt is "safe": data that was
	/// stored as plain UTF-8 text by older versions, and so does not unprotect, is returned as that text.
	/// </summary>
	public class SafeUTF8MachineDpapiEncryptor : IEncryptor<string, byte[]>
	{
		private readonly byte[] _entropy;

		public SafeUTF8MachineDpapiEncryptor(string entropy)
		{
			_entropy = entropy == null ? null : Encoding.UTF8.GetBytes(entropy);
		}

		public byte[] Encrypt(string plain)
		{
			if (plain == null)
			{
				return null;
			}

			return ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), _entropy, DataProtectionScope.LocalMachine);
		}

		public string Decrypt(byte[] encrypted)
		{
			if (encrypted == null)
			{
				return null;
			}

			try
			{
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(encrypted, _entropy, DataProtectionScope.LocalMachine));
			}
			catch (CryptographicException)
			{
				// legacy plain text value
				return Encoding.UTF8.GetString(encrypted);
			}
		}
	}
}
