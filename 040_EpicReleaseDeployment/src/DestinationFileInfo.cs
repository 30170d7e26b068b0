using System;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Runtime implementation of <see cref="IDestinationFileInfo"/> used to represent observed destination state
	/// </summary>
	public class DestinationFileInfo : IDestinationFileInfo
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DestinationFileInfo"/> class.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="fileHash">Hash of the file.</param>
		public DestinationFileInfo(string fileName, string fileHash)
		{
			// Only the name is required; a blank name throws.
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			FileName = fileName;
			// A null or whitespace hash is stored as an empty string, so FileHash is never null.
			if (string.IsNullOrWhiteSpace(fileHash))
			{
				FileHash = string.Empty;
			}
			else
			{
				FileHash = fileHash;
			}
		}

		/// <inheritdoc/>
		public string FileName { get; }

		/// <inheritdoc/>
		public string FileHash { get; }
	}
}
