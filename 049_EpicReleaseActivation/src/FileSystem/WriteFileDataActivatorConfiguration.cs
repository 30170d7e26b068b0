using System;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Configuration for the WriteFileDataActivator.
	/// </summary>
	[Serializable]
	public class WriteFileDataActivatorConfiguration : IWriteFileDataActivatorConfiguration
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="path">The path to the file on disk.</param>
		/// <param name="dataEncoding">The encoding to be used when writing the file data.</param>
		/// <param name="fileContents">The data to be written to the file.</param>
		public WriteFileDataActivatorConfiguration(string path, string dataEncoding, string fileContents)
		{
			// All three values are required; the setters accept later nulls without checking.
			Path = path ?? throw new ArgumentNullException("path");
			DataEncoding = dataEncoding ?? throw new ArgumentNullException("dataEncoding");
			FileContents = fileContents ?? throw new ArgumentNullException("fileContents");
		}

		/// <inheritdoc />
		public string Path { get; set; }

		/// <inheritdoc />
		public string DataEncoding { get; set; }

		/// <inheritdoc />
		public string FileContents { get; set; }
	}
}
