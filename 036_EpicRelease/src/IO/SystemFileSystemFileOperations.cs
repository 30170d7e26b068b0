using System;
using System.IO;
using System.Text;
using Epic.Release.Diagnostics;

namespace Epic.Release.IO
{
	public class SystemFileSystemFileOperations : AutomationObservableBase, IFileSystemFileOperations
	{
		public bool CopyFile(string sourcePath, string destinationPath)
		{
			OnDebug("Copying \"" + sourcePath + "\" to \"" + destinationPath + "\".");
			if (FileSystemOperations.RobustFileCopy(sourcePath, destinationPath))
			{
				return true;
			}

			OnError(new ErrorData(new IOException("Failed to copy \"" + sourcePath + "\" to \"" + destinationPath + "\"."), "CopyFile", ErrorDataType.FileOperation, this));
			return false;
		}

		public bool DeleteFile(string path)
		{
			string statusMessage = null;
			return DeleteFile(path, ref statusMessage);
		}

		/// <summary>
		/// On failure statusMessage says which file stayed.
		/// </summary>
		public bool DeleteFile(string path, ref string statusMessage)
		{
			OnDebug("Deleting \"" + path + "\".");
			if (FileSystemOperations.RobustDeleteFile(path))
			{
				return true;
			}

			statusMessage = "Failed to delete \"" + path + "\".";
			OnError(new ErrorData(new IOException(statusMessage), "DeleteFile", ErrorDataType.FileOperation, this));
			return false;
		}

		public string ReadFileAsString(IFileInfo file, Encoding encoding)
		{
			using (var reader = new StreamReader(file.Open(FileMode.Open, FileAccess.Read, FileShare.Read), encoding))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
