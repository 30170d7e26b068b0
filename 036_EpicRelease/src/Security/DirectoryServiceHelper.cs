using System;
using System.Security.Principal;

namespace Epic.Release.Security
{
	public static class DirectoryServiceHelper
	{
		/// <summary>
		/// The SID of the account, or null with the lookup failure in exception.
		/// </summary>
		public static SecurityIdentifier ToSid(string accountName, out Exception exception)
		{
			exception = null;
			try
			{
				return (SecurityIdentifier)new NTAccount(accountName).Translate(typeof(SecurityIdentifier));
			}
			catch (Exception ex) when (ex is IdentityNotMappedException || ex is SystemException)
			{
				exception = ex;
				return null;
			}
		}

		/// <summary>
		/// The account domain\sam with its SID; when the SID cannot be found the result is Untranslatable (by name)
		/// and exception says why. accountName is the name as given, used in the message.
		/// </summary>
		public static EncapsulatedIdentityReference DomainAndSamToEncapsulatedSid(string accountName, string domain, string sam, out Exception exception)
		{
			var account = string.IsNullOrEmpty(domain) ? new NTAccount(sam) : new NTAccount(domain, sam);
			SecurityIdentifier sid = ToSid(account.Value, out exception);
			if (sid == null)
			{
				exception = new IdentityNotMappedException("The SID of account \"" + accountName + "\" could not be found.", exception);
				return new EncapsulatedIdentityReference(account);
			}

			return new EncapsulatedIdentityReference(sid, account);
		}

		/// <summary>
		/// True for a (group) managed service account, whose SAM name ends with "$".
		/// </summary>
		public static bool IsMsa(string userName)
		{
			if (string.IsNullOrWhiteSpace(userName))
			{
				return false;
			}

			AccountNameHelper.ToDomainAndSam(userName, out string sam);
			return sam.EndsWith("$", StringComparison.Ordinal);
		}
	}
}
