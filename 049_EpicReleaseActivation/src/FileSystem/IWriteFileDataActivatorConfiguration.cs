namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// The encoding is a name passed to Encoding.GetEncoding, so it must be one that method
	/// recognises.
	/// </summary>
	public interface IWriteFileDataActivatorConfiguration
	{
		/// <summary>
		/// The path to the file on disk.
		/// </summary>
		string Path { get; }

		/// <summary>
		/// The encoding to be used when writing the file data.
		/// </summary>
		string DataEncoding { get; set; }

		/// <summary>
		/// The contents of the file.
		/// </summary>
		string FileContents { get; set; }
	}
}
