using System;
using System.IO;
using System.Runtime.Versioning;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Remoting;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Object which can validate a package file against a <see cref="PackageFileInfo" />
	/// </summary>
	public class PackageFileValidator : AutomationObservableBase
	{
		private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

		/// <summary>
		/// Creates a new instance of the <see cref="PackageFileValidator" /> type.
		/// </summary>
		public PackageFileValidator() : this(new SystemFileSystemInfoFactory())
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="PackageFileValidator" /> type.
		/// </summary>
		internal PackageFileValidator(IFileSystemInfoFactory fileSystemInfoFactory)
		{
			if (fileSystemInfoFactory == null)
				throw new ArgumentNullException(nameof(fileSystemInfoFactory));

			_fileSystemInfoFactory = fileSystemInfoFactory;
		}

		/// <summary>
		/// Generates the hash of the package file and compares it to the hash of the <paramref name="packageFileInfo" />
		/// </summary>
		/// <param name="packageFileInfo">The package file info</param>
		/// <param name="whatIf">if set to <c>true</c> [what if].</param>
		/// <returns>False to indicate it has failed or has thrown an error, true otherwise</returns>
		public bool Validate(IPackageFileInfo packageFileInfo, bool whatIf)
		{
			if (packageFileInfo == null)
				throw new ArgumentNullException(nameof(packageFileInfo));

			// In what-if mode the file is never touched and validation always succeeds, even when
			// the file is absent.
			if (whatIf) return true;

			try
			{
				IFileInfo fileInfo = _fileSystemInfoFactory.GetFile(packageFileInfo.Path);

				// A missing file is reported as its own error and returns before any stream is
				// opened.
				if (!fileInfo.Exists)
				{
					OnError(Knowledgebase.GetPackageFileNotFoundError(packageFileInfo, this));
					return false;
				}

				// FileShare.Read lets other readers hold the file open while it is hashed, but
				// blocks writers from changing it mid-hash.
				using (Stream stream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					string actualHash = Transform.GetHashHex(stream);

					// Ordinal ignore-case, so "AB12" and "ab12" match; a null recorded hash never
					// matches a computed one.
					bool matched = string.Equals(packageFileInfo.Hash, actualHash, StringComparison.OrdinalIgnoreCase);

					if (matched)
					{
						OnVerbose($"Validated package file \"{packageFileInfo.Path}\" successfully");
					}
					else
					{
						OnError(Knowledgebase.GetPackageFileHashMismatchError(packageFileInfo, actualHash, this));
					}

					return matched;
				}
			}
			catch (Exception ex)
			{
				// Any failure while opening or hashing becomes a reported error and a false
				// result, never a thrown exception.
				OnError(Knowledgebase.GetFailedToCalculatePackageFileHashError(packageFileInfo, ex, this));
				OnDebug(ex);
				return false;
			}
		}
	}
}
