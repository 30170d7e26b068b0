using System;
using System.IO;
using Epic.Release.IO;

namespace Epic.Release.Security
{
	/// <summary>
	/// Verifies a file's content with a stream verifier.
	/// </summary>
	public class FileHashVerifier : IFileHashVerifier
	{
		private readonly IStreamHashVerifier _streamHashVerifier;
		private readonly IFileInfo _file;

		public FileHashVerifier(IStreamHashVerifier streamHashVerifier, IFileInfo file)
		{
			_streamHashVerifier = streamHashVerifier ?? throw new ArgumentNullException(nameof(streamHashVerifier));
			_file = file ?? throw new ArgumentNullException(nameof(file));
		}

		public bool VerifyHash()
		{
			using (Stream stream = _file.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				return _streamHashVerifier.VerifyHash(stream);
			}
		}
	}
}
