/*
 * Settable ICredentials implementation, created either empty or by copying each value from another
 * ICredentials.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	public class CredentialsModel : ICredentials
	{
		public bool CalculatePassword { get; set; }

		public string Domain { get; set; }

		public int? HoursToCache { get; set; }

		public bool CacheCredentials { get; set; }

		public CredentialMode Mode { get; set; }

		public string Password { get; set; }

		public string Username { get; set; }

		public System.Collections.Generic.IReadOnlyList<string> AlternateDomains { get; set; }

		public CredentialsModel()
		{
		}

		/// <summary>
		/// A null argument throws NullReferenceException on the first read.
		/// </summary>
		public CredentialsModel(ICredentials credentials)
		{
			Mode = credentials.Mode;
			Domain = credentials.Domain;
			Username = credentials.Username;
			Password = credentials.Password;
			CalculatePassword = credentials.CalculatePassword;
			HoursToCache = credentials.HoursToCache;
			// Caching follows the source flag as set; a copied HoursToCache value is kept even
			// when caching is off.
			CacheCredentials = credentials.CacheCredentials;
			// Only the list reference is assigned, so both objects share the same AlternateDomains
			// instance.
			AlternateDomains = credentials.AlternateDomains;
		}
	}
}
