namespace Epic.CommunityAccess.WebCorps.Administration
{
	using Epic.Release.Diagnostics;
	using Epic.Release.IO;

	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>Gives the ability to observe catched events. See <see cref="AutomationObservableBase"/></summary>
	public class ObservableFileSystemOperations : AutomationObservableBase, IObservableFileSystemOperations
	{
		#region Members
		private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
		internal readonly IFileSystemFileOperations _fileSystemFileOperations;
		protected readonly IFileSystemDirectoryOperations _fileSystemDirectoryOperations;

		#endregion Members

		#region Constructors
		/// <summary>
		/// Both arguments are required. The file and directory operations are taken from the
		/// aggregate once, here, and used for the object's lifetime.
		/// </summary>
		public ObservableFileSystemOperations(IFileSystemInfoFactory fileSystemInfoFactory, IFileSystemOperations fileSystemOperations)
		{
			_fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
			if (fileSystemOperations == null)
			{
				throw new ArgumentNullException(nameof(fileSystemOperations));
			}
			_fileSystemFileOperations = fileSystemOperations.File;
			_fileSystemDirectoryOperations = fileSystemOperations.Directory;
		}
		#endregion Constructors

		#region Methods
		/// <summary>Copies the specified source directory to the specified destination path</summary>
		/// <remarks>Verbose message is created, if the copy is successful. Will throw error if the operation is not successful</remarks>
		/// <param name="srcPath">The path to the source directory</param>
		/// <param name="destinationPath">The path to the target directory. If it does not exist, it will be created.</param>
		public void CopyDirectory(string srcPath, string destinationPath)
		{
			CopyDirectory(srcPath, destinationPath, Enumerable.Empty<string>());
		}

		/// <summary>Copies the specified source directory to the specified destination path</summary>
		/// <remarks>Verbose message is created, if the copy is successful. Will throw error if the operation is not successful</remarks>
		/// <param name="srcPath">The path to the source directory</param>
		/// <param name="destinationPath">The path to the target directory. If it does not exist, it will be created.</param>
		/// <param name="skipChildDirectoryPattern">Collection of regex patterns. If the directory full path matches any of the patterns, it and it's children are not copied.</param>
		public void CopyDirectory(string srcPath, string destinationPath, IEnumerable<string> skipChildDirectoryPattern)
		{
			// A null pattern list means no patterns, so every child folder is copied.
			if (skipChildDirectoryPattern == null)
			{
				skipChildDirectoryPattern = Enumerable.Empty<string>();
			}
			IDirectoryInfo srcDirectory = _fileSystemInfoFactory.GetDirectory(srcPath);
			// A missing source is only logged and the method returns. A failed copy from an
			// existing source throws IOException instead.
			if (!srcDirectory.Exists)
			{
				OnDebug($"Fail to copy directory from {srcDirectory.FullName} to {destinationPath}. {srcDirectory.FullName} does not exist.");
				return;
			}
			RobustDirectoryCopyOptions robustDirectoryCopyOptions = new RobustDirectoryCopyOptions
			{
				IncludeHiddenFolders = true,
				IncludeChildFolders = true,
				SkipChildDirectoryPatterns = skipChildDirectoryPattern
			};

			if (!_fileSystemDirectoryOperations.RobustCopyDirectory(srcDirectory.FullName, destinationPath, robustDirectoryCopyOptions))
			{
				string message = $"Fail to copy directory from {srcDirectory.FullName} to {destinationPath}.";
				throw new System.IO.IOException(message);
			}
			OnVerbose($"Copied directory {srcDirectory.FullName} to {destinationPath}");
		}

		public void CopyFile(string srcPath, string destinationPath, bool silent = false)
		{
			// A missing source file is logged and skipped without throwing. The silent flag
			// suppresses only the success message.
			if (!Exists(srcPath))
			{
				this.OnDebug($"Fail to copy file from {srcPath} to {destinationPath}. {srcPath} does not exist.");
				return;
			}
			if (!_fileSystemFileOperations.CopyFile(srcPath, destinationPath))
			{
				string message = $"Fail to copy file from {srcPath} to {destinationPath}";
				throw new System.IO.IOException(message);
			}
			if (!silent)
			{
				this.OnVerbose($"Copied file {srcPath} to {destinationPath}");
			}
		}

		public string CreateSubDirectory(string parentDirectoryPath, string subDirectoryName, bool whatIf)
		{
			string subDirectoryPath = FileSystemOperations.CombinePath(parentDirectoryPath, subDirectoryName);
			IDirectoryInfo subDirectory = _fileSystemInfoFactory.GetDirectory(subDirectoryPath);
			// In whatIf mode, or when creation fails, the full path is still returned. Callers may
			// therefore receive a directory that does not exist.
			if ((!subDirectory.Exists) && (!whatIf))
			{
				OnVerbose($"Creating directory {subDirectory.FullName}");
				if (_fileSystemDirectoryOperations.TryCreateDirectory(subDirectory.FullName))
				{
					OnDebug($"{subDirectory.FullName} successfully created");
				}
				else
				{
					OnWarning($"Failed to create {subDirectory.FullName}");
				}
			}
			return subDirectory.FullName;
		}

		/// <summary>Moves a folder and its contents to a new destination</summary>
		/// <param name="sourcePath">The folder to move</param>
		/// <param name="destinationPath">The new destination for the folder</param>
		/// <param name="recreateSource">If true, an empty source directory will be recreated at the end</param>
		public void MoveDirectory(string sourcePath, string destinationPath, bool clearTarget, bool recreateSource, bool whatIf)
		{
			// In whatIf mode nothing is checked or changed, but the move is still reported as
			// done.
			if (!whatIf)
			{
				// Paths are compared without regard to case, as on Windows. Without this, the copy
				// would land on itself and clearing the source would then delete the only copy.
				if (sourcePath.Equals(destinationPath, StringComparison.OrdinalIgnoreCase))
				{
					this.OnDebug($"Source and destination paths are identical. No move required. Source: {sourcePath}. Destination: {destinationPath}");
					return;
				}
				IDirectoryInfo destination = _fileSystemInfoFactory.GetDirectory(destinationPath);
				IDirectoryInfo source = _fileSystemInfoFactory.GetDirectory(sourcePath);
				// A present destination with a missing source is taken as a move already done, so
				// running this again does nothing.
				if (destination.Exists && !source.Exists)
				{
					this.OnDebug($"{source.FullName} already moved to {destination.FullName}.");
					return;
				}
				// The target is emptied before the copy so that earlier files are not mixed with
				// the moved ones. Failures are reported through OnError and return rather than
				// throw.
				if ((clearTarget) && (destination.Exists) && !_fileSystemDirectoryOperations.ClearDirectory(destination.FullName))
				{
					OnError(Knowledgebase.GetIisApplicationsInstallIOError($"Unable to clear the directory {destination.FullName}"));
					return;
				}

				RobustDirectoryCopyOptions robustDirectoryCopyOptions = new RobustDirectoryCopyOptions
				{
					IncludeHiddenFolders = true,
					IncludeChildFolders = true
				};
				// The move is a copy followed by clearing the source. The source is touched only
				// after the copy succeeds.
				if (!_fileSystemDirectoryOperations.RobustCopyDirectory(sourcePath, destinationPath, robustDirectoryCopyOptions))
				{
					OnError(Knowledgebase.GetIisApplicationsInstallIOError($"Unable to move the directory {sourcePath} to {destinationPath}"));
					return;
				}
				bool deleteResult;
				if (recreateSource)
				{
					deleteResult = _fileSystemDirectoryOperations.ClearDirectoryAndRecreateEmpty(source.FullName);
				}
				else
				{
					deleteResult = _fileSystemDirectoryOperations.ClearDirectory(source.FullName);
				}
				// When this fails, the content exists at both the source and the destination.
				if (!deleteResult)
				{
					OnError(Knowledgebase.GetIisApplicationsInstallIOError($"Unable to clear the directory {source.FullName}"));
					return;
				}
			}
			OnVerbose($"Moved directory {sourcePath} to {destinationPath}.");
		}

		/// <summary>Creates a folder at the specified path if one does not exist</summary>
		/// <param name="path">The folder to be created</param>
		public string CreateDirectory(string path, bool whatIf)
		{
			IDirectoryInfo directory = _fileSystemInfoFactory.GetDirectory(path);
			if (!directory.Exists)
			{
				if (!whatIf)
				{
					if (_fileSystemDirectoryOperations.TryCreateDirectory(directory.FullName))
					{
						OnDebug($"{directory.FullName} successfully created");
					}
					else
					{
						OnWarning($"Failed to create {directory.FullName}");
					}
				}
				// This message is written even in whatIf mode and even when creation failed. The
				// method returns the path as given, not the full name.
				OnVerbose($"Created directory {directory.FullName}");
			}
			return path;
		}

		/// <summary>Creates a file at the specified path if one does not exist</summary>
		/// <param name="path">The path of the file to create</param>
		/// <param name="whatIf">If true, the file will not be created, only the verbose information that it should be created should be returned to the user.</param>
		public string CreateFile(string path, bool whatIf)
		{
			if (!Exists(path))
			{
				IDirectoryInfo directory = _fileSystemInfoFactory.GetDirectory(System.IO.Path.GetDirectoryName(path));
				// A failure to create the parent directory is only logged. File.Create then throws
				// if the directory is still missing.
				try
				{
					if (!directory.Exists)
					{
						CreateDirectory(directory.FullName, whatIf);
					}
				}
				catch
				{
					OnDebug($"Unable to create directory at {directory.FullName}.");
				}
				if (!whatIf)
				{
					// The stream is disposed at once, leaving an empty file that is not held open.
					using (System.IO.File.Create(path))
					{
					}
				}
				OnVerbose($"Created file {path}");
			}
			return path;
		}

		/// <summary>Deletes a file at the specified path if one exists</summary>
		/// <param name="path">The full path and file name to delete</param>
		/// <param name="whatIf">If true, the file will not be deleted, only the verbose information that it should be deleted should be returned to the user.</param>
		public bool DeleteFile(string path, bool whatIf)
		{
			// A file that is already absent counts as success. In whatIf mode an existing file
			// yields false.
			if (!Exists(path))
			{
				return true;
			}
			OnVerbose($"Deleting file {path}");
			if (!whatIf)
			{
				if (FileSystemOperations.RobustDeleteFile(path))
				{
					return true;
				}
				else
				{
					OnVerbose($"Unable to delete file {path}");
				}
			}
			return false;
		}

		/// <summary>Determines if a file exists</summary>
		/// <param name="filePath">The full path to the file</param>
		public bool Exists(string filePath)
		{
			// File.Exists also returns false for directories, invalid paths and paths the caller
			// cannot access.
			bool fileExists = System.IO.File.Exists(filePath);
			if (!fileExists)
			{
				this.OnDebug($"No file at {filePath} exists.");
			}
			return fileExists;
		}

		/// <summary>Deletes the specified path and all of it's contents.</summary>
		/// <param name="path">The path to the folder to delete</param>
		/// <param name="createNewDirectory">Specifies if a new folder should be created at the given path once the previous one is deleted</param>
		/// <param name="whatIf">If true, the directory will not be deleted, only the verbose information that it should be deleted should be returned to the user.</param>
		public bool ClearDirectory(string path, bool createNewDirectory, bool whatIf, int maxAttempts)
		{
			IDirectoryInfo directory = _fileSystemInfoFactory.GetDirectory(path);
			bool deleteResult = false;
			OnVerbose($"Deleting directory {path}");
			if (!whatIf)
			{
				int attempt = 0;
				// Only exceptions are retried, immediately and with no delay. A false result ends
				// the loop on the first try. With maxAttempts 3, two throws followed by success
				// return true on attempt 3. Zero or fewer attempts return false without trying.
				while (!deleteResult && attempt < maxAttempts)
				{
					attempt++;
					try
					{
						if (createNewDirectory)
						{
							deleteResult = _fileSystemDirectoryOperations.ClearDirectoryAndRecreateEmpty(directory.FullName);
						}
						else
						{
							deleteResult = _fileSystemDirectoryOperations.ClearDirectory(directory.FullName);
						}
					}
					catch (Exception ex)
					{
						OnDebug($"Attempt {attempt} to delete {path} failed. {ex.Message}");
						continue;
					}
					break;
				}
				if (!deleteResult)
				{
					OnVerbose($"Failed to delete {path}, max attempts of {maxAttempts} reached");
				}
			}
			return deleteResult;

		}
		#endregion Methods

	}
}
