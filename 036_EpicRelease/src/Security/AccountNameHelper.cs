using System;

namespace Epic.Release.Security
{
	/// <summary>
	/// Splits and joins account names in the DOMAIN\sam (down-level) and sam@domain (UPN) forms.
	/// </summary>
	public static class AccountNameHelper
	{
		/// <summary>
		/// The NetBIOS name of this machine, the domain of local accounts.
		/// </summary>
		public static string LocalNetBios => Environment.MachineName;

		/// <summary>
		/// Returns the credential's domain (from its user name where the credential names none) and gives its SAM
		/// account name in sam.
		/// </summary>
		public static string ToDomainAndSam(this System.Net.NetworkCredential credential, out string sam)
		{
			if (credential == null)
			{
				throw new ArgumentNullException(nameof(credential));
			}

			string domain = ToDomainAndSam(credential.UserName, out sam);
			return string.IsNullOrEmpty(credential.Domain) ? domain : credential.Domain;
		}

		/// <summary>
		/// Returns the domain part of the account name (empty when it has none) and gives the SAM account name in sam.
		/// </summary>
		public static string ToDomainAndSam(string accountName, out string sam)
		{
			if (accountName == null)
			{
				throw new ArgumentNullException(nameof(accountName));
			}

			accountName = accountName.Trim();
			int slash = accountName.IndexOf('\\');
			if (slash >= 0)
			{
				sam = accountName.Substring(slash + 1).Trim();
				return accountName.Substring(0, slash).Trim();
			}

			int at = accountName.LastIndexOf('@');
			if (at >= 0)
			{
				sam = accountName.Substring(0, at).Trim();
				return accountName.Substring(at + 1).Trim();
			}

			sam = accountName;
			return string.Empty;
		}

		/// <summary>
		/// True for a domain part that names this machine: empty, ".", "localhost" or the machine name.
		/// </summary>
		public static bool IsDomainLocal(string domain)
		{
			return string.IsNullOrWhiteSpace(domain)
				|| domain == "."
				|| string.Equals(domain, "localhost", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(domain, LocalNetBios, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Joins domain and SAM account name into the down-level form DOMAIN\sam (just sam without a domain).
		/// </summary>
		public static string DomainAndSamToDL(string domain, string sam)
		{
			return string.IsNullOrEmpty(domain) ? sam : domain + "\\" + sam;
		}

		/// <summary>
		/// Trims the blanks around the user name and around its domain and account parts.
		/// </summary>
		public static string TrimDomainUsername(string username)
		{
			if (username == null)
			{
				return null;
			}

			if (username.IndexOf('\\') < 0)
			{
				return username.Trim();
			}

			string domain = ToDomainAndSam(username, out string sam);
			return DomainAndSamToDL(domain, sam);
		}
	}
}
