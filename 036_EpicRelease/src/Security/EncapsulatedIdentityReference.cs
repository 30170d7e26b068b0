using System;
using System.Security.Principal;

namespace Epic.Release.Security
{
	/// <summary>
	/// An account as its SID and its name. When the SID could not be found the account is Untranslatable and
	/// IdentityReference falls back to the name.
	/// </summary>
	[Serializable]
	public class EncapsulatedIdentityReference
	{
		public EncapsulatedIdentityReference(SecurityIdentifier sid, NTAccount ntAccount)
		{
			Sid = sid ?? throw new ArgumentNullException(nameof(sid));
			NTAccount = ntAccount;
			Translatable = IdentityReferenceTranslatableStatus.Translatable;
		}

		public EncapsulatedIdentityReference(NTAccount ntAccount)
		{
			NTAccount = ntAccount ?? throw new ArgumentNullException(nameof(ntAccount));
			Translatable = IdentityReferenceTranslatableStatus.Untranslatable;
		}

		public SecurityIdentifier Sid { get; }

		public NTAccount NTAccount { get; }

		public IdentityReferenceTranslatableStatus Translatable { get; }

		/// <summary>
		/// The SID when known, else the account name.
		/// </summary>
		public IdentityReference IdentityReference => (IdentityReference)Sid ?? NTAccount;

		/// <summary>
		/// A well-known account by its SID string; its name is looked up, or the given name used when that fails.
		/// </summary>
		public static EncapsulatedIdentityReference GetForWellKnownSID(string sid, string fallbackName)
		{
			var securityIdentifier = new SecurityIdentifier(sid);
			NTAccount account;
			try
			{
				account = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
			}
			catch (Exception ex) when (ex is IdentityNotMappedException || ex is SystemException)
			{
				account = new NTAccount(fallbackName);
			}

			return new EncapsulatedIdentityReference(securityIdentifier, account);
		}

		public override string ToString() => NTAccount?.Value ?? Sid.Value;
	}
}
