using System;
using System.Security.Cryptography;
using System.Text;

namespace DorroRio.Printing.Configuration
{
	/// <summary>
	/// Protects passwords kept in the print service's configuration files: machine-scope data protection, base64 text.
	/// </summary>
	public static class PasswordCrypto
	{
		public static string EncyrptPassword(string password)
		{
			byte[] protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.LocalMachine);
			return Convert.ToBase64String(protectedBytes);
		}

		public static string DecryptPassword(string encryptedPassword)
		{
			byte[] bytes = ProtectedData.Unprotect(Convert.FromBase64String(encryptedPassword), null, DataProtectionScope.LocalMachine);
			return Encoding.UTF8.GetString(bytes);
		}
	}
}
