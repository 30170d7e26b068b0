using System.IO;

namespace Epic.Release.Security
{
	/// <summary>
	/// Checks the hash of a stream's content against a reference.
	/// </summary>
	public interface IStreamHashVerifier
	{
		bool VerifyHash(Stream stream);
	}
}
