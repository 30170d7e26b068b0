/*
 * Writes a configuration's text to its path in the named encoding, creating a missing parent
 * directory first.
 */
using System.IO;
using System.Text;
using Epic.Release.IO;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Class for writing data to a file on disk.
	/// </summary>
	internal class WriteFileWorker : IWriteFileWorker
	{
		/// <inheritdoc />
		public bool Write(IWriteFileDataActivatorConfiguration configuration)
		{
			string directory = Path.GetDirectoryName(configuration.Path);

			if (!Directory.Exists(directory))
			{
				FileSystemOperations.TryCreateDirectory(directory);
			}

			// FileMode.Create truncates any existing file; FileShare.None keeps other opens out
			// until both streams are disposed.
			using (FileStream fileStream = new FileStream(
				configuration.Path,
				FileMode.Create,
				FileAccess.Write,
				FileShare.None))
			using (StreamWriter streamWriter = new StreamWriter(
				fileStream,
				Encoding.GetEncoding(configuration.DataEncoding)))
			{
				streamWriter.Write(configuration.FileContents);
				streamWriter.Flush();
			}

			// Always true; failures, such as an unknown encoding name, arrive as exceptions.
			return true;
		}
	}
}
