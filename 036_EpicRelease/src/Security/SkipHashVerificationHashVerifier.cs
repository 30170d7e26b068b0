using System.IO;

namespace Epic.Release.Security
{
	/// <summary>
	/// Used when there is no reference hash: every stream passes.
	/// </summary>
	public class SkipHashVerificationHashVerifier : IStreamHashVerifier
	{
		public bool VerifyHash(Stream stream) => true;
	}
}
