using System.IO;

namespace Epic.Release.IO
{
	public interface IFileSystemCompareOperations
	{
		/// <summary>
		/// True when both streams hold the same bytes to their end.
		/// </summary>
		bool StreamsAreIdentical(Stream first, Stream second);

		/// <summary>
		/// True when both files have the same length and content, compared eight bytes at a time.
		/// </summary>
		bool FilesAreIdentical64(string firstPath, string secondPath);
	}
}
