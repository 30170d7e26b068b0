using System.Collections.Generic;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	/// <summary>
	/// Incoming view of credentials, as the client sends them, password included.
	/// </summary>
	public class CredentialsFromClientViewModel : ICredentials
	{
		public bool CalculatePassword { get; set; }

		public string Domain { get; set; }

		public int? HoursToCache { get; set; }

		public bool CacheCredentials { get; set; }

		public CredentialMode Mode { get; set; }

		public virtual string Password { get; set; }

		public string Username { get; set; }

		public IReadOnlyList<string> AlternateDomains { get; set; }
	}
}
