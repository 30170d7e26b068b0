using System.IO;

namespace Epic.Release.IO
{
	public class FileSystemCompareOperations : IFileSystemCompareOperations
	{
		private const int BufferSize = 81920;

		public bool StreamsAreIdentical(Stream first, Stream second)
		{
			var firstBuffer = new byte[BufferSize];
			var secondBuffer = new byte[BufferSize];
			while (true)
			{
				int firstCount = ReadFull(first, firstBuffer);
				int secondCount = ReadFull(second, secondBuffer);
				if (firstCount != secondCount)
				{
					return false;
				}

				if (firstCount == 0)
				{
					return true;
				}

				for (int i = 0; i < firstCount; i++)
				{
					if (firstBuffer[i] != secondBuffer[i])
					{
						return false;
					}
				}
			}
		}

		public bool FilesAreIdentical64(string firstPath, string secondPath)
		{
			var firstInfo = new FileInfo(firstPath);
			var secondInfo = new FileInfo(secondPath);
			if (firstInfo.Length != secondInfo.Length)
			{
				return false;
			}

			using (var first = firstInfo.OpenRead())
			using (var second = secondInfo.OpenRead())
			{
				return StreamsAreIdentical(first, second);
			}
		}

		private static int ReadFull(Stream stream, byte[] buffer)
		{
			int total = 0;
			int read;
			while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
			{
				total += read;
			}

			return total;
		}
	}
}
