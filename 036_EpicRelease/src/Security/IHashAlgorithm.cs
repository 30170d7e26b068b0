using System.IO;

namespace Epic.Release.Security
{
	public interface IHashAlgorithm
	{
		byte[] ComputeHash(byte[] data);
		byte[] ComputeHash(Stream dataStream);
	}
}
