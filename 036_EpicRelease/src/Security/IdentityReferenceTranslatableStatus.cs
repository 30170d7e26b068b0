namespace Epic.Release.Security
{
	/// <summary>
	/// Whether an account could be resolved to its SID.
	/// </summary>
	public enum IdentityReferenceTranslatableStatus
	{
		Translatable,

		/// <summary>
		/// The SID could not be found; the account name stands in for it.
		/// </summary>
		Untranslatable
	}
}
