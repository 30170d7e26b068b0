using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.IO
{
	/// <summary>
	/// Path helpers and file operations that retry and clear read-only attributes rather than fail at the first
	/// obstacle. The "Robust" operations report failure by their result instead of throwing.
	/// </summary>
	public static class FileSystemOperations
	{
		private static readonly char[] Separators = { '\\', '/' };
		private const int RetryCount = 3;
		private static readonly TimeSpan RetryDelay = TimeSpan.FromMilliseconds(100);
		private static readonly Regex DrivePath = new Regex(@"^[A-Za-z]:?\\?$");
		private static readonly Regex RootedWindowsPath = new Regex(@"^([A-Za-z]:\\|\\\\[^\\/]+\\[^\\/]+)");
		private static readonly char[] InvalidWindowsPathChars = "<>\"|?*".ToCharArray().Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

		/// <summary>
		/// Joins the parts with one separator between each, whatever separators the parts start or end with. Empty
		/// parts are skipped; the first part keeps its leading separators.
		/// </summary>
		public static string CombinePath(params string[] parts)
		{
			if (parts == null)
			{
				throw new ArgumentNullException(nameof(parts));
			}

			var builder = new StringBuilder();
			foreach (string part in parts.Where(p => !string.IsNullOrEmpty(p)))
			{
				if (builder.Length == 0)
				{
					builder.Append(TrimEndSeparators(part));
					if (builder.Length == 0)
					{
						builder.Append(part);
					}

					continue;
				}

				string trimmed = TrimSeparators(part);
				if (trimmed.Length == 0)
				{
					continue;
				}

				if (builder[builder.Length - 1] != '\\' && builder[builder.Length - 1] != '/')
				{
					builder.Append(Path.DirectorySeparatorChar);
				}

				builder.Append(trimmed);
			}

			return builder.ToString();
		}

		public static string CombinePathWithTrailingSlash(params string[] parts) => FormatPathWithTrailingSlash(CombinePath(parts));

		public static string FormatPathWithTrailingSlash(string path) => TrimEndSeparators(path) + Path.DirectorySeparatorChar;

		public static string TrimSeparators(string path) => path?.Trim(Separators);

		public static string TrimEndSeparators(string path) => path?.TrimEnd(Separators);

		/// <summary>
		/// "E", "E:" and "E:\" all give "E:\".
		/// </summary>
		public static string FormatAsDrivePath(string drive)
		{
			if (string.IsNullOrWhiteSpace(drive))
			{
				throw new ArgumentException("No drive given.", nameof(drive));
			}

			return drive.Trim().TrimEnd(Separators).TrimEnd(':') + ":\\";
		}

		/// <summary>
		/// True for a bare drive: "E", "E:" or "E:\".
		/// </summary>
		public static bool IsDrivePath(string input) => input != null && DrivePath.IsMatch(input.Trim());

		/// <summary>
		/// True for an absolute Windows path (drive or UNC) without characters Windows refuses in paths.
		/// </summary>
		public static bool IsWindowsPathValid(string path)
		{
			if (string.IsNullOrWhiteSpace(path) || !RootedWindowsPath.IsMatch(path))
			{
				return false;
			}

			return path.Substring(2).IndexOfAny(InvalidWindowsPathChars) < 0 && path.IndexOf(':', 2) < 0;
		}

		/// <summary>
		/// True for a rooted path on this machine, not a network (UNC) path.
		/// </summary>
		public static bool IsPathLocal(string path)
		{
			if (string.IsNullOrWhiteSpace(path) || path.StartsWith(@"\\") || path.StartsWith("//"))
			{
				return false;
			}

			return Regex.IsMatch(path, @"^[A-Za-z]:") || Path.IsPathRooted(path);
		}

		/// <summary>
		/// The path relative to basePath when it lies under it (case ignored), else the path unchanged.
		/// </summary>
		public static string GetRelativePath(string path, string basePath)
		{
			string normalizedBase = TrimEndSeparators(basePath);
			if (!string.IsNullOrEmpty(normalizedBase) && path.StartsWith(normalizedBase, StringComparison.OrdinalIgnoreCase)
				&& (path.Length == normalizedBase.Length || Separators.Contains(path[normalizedBase.Length])))
			{
				return TrimSeparators(path.Substring(normalizedBase.Length));
			}

			return path;
		}

		/// <summary>
		/// Moves the path from under oldBasePath to the same place under newBasePath.
		/// </summary>
		public static string SwitchBasePath(string path, string oldBasePath, string newBasePath)
		{
			string relative = GetRelativePath(path, oldBasePath);
			if (relative == path)
			{
				throw new ArgumentException("\"" + path + "\" is not under \"" + oldBasePath + "\".", nameof(path));
			}

			return CombinePath(newBasePath, relative);
		}

		public static bool IsEmptyDirectory(string path) => Directory.Exists(path) && !Directory.EnumerateFileSystemEntries(path).Any();

		/// <summary>
		/// The product's folder under the temp directory.
		/// </summary>
		public static string GetKuiperTempPath() => CombinePath(Path.GetTempPath(), "Kuiper");

		public static bool TryCreateDirectory(string path)
		{
			try
			{
				Directory.CreateDirectory(path);
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				return false;
			}
		}

		/// <summary>
		/// Deletes the file if it exists, read-only or not, retrying while it is in use. True when it is gone.
		/// </summary>
		public static bool RobustDeleteFile(string path) => RobustDeleteFile(path, out _);

		/// <summary>
		/// As RobustDeleteFile(path); on failure errorMessage says why.
		/// </summary>
		public static bool RobustDeleteFile(string path, out string errorMessage)
		{
			return Retry(out errorMessage, () =>
			{
				if (File.Exists(path))
				{
					File.SetAttributes(path, FileAttributes.Normal);
					File.Delete(path);
				}
			});
		}

		/// <summary>
		/// Copies the file over any existing one, creating the destination folder. True on success.
		/// </summary>
		public static bool RobustFileCopy(string sourcePath, string destinationPath)
		{
			return Retry(() =>
			{
				string directory = Path.GetDirectoryName(destinationPath);
				if (!string.IsNullOrEmpty(directory))
				{
					Directory.CreateDirectory(directory);
				}

				if (File.Exists(destinationPath))
				{
					File.SetAttributes(destinationPath, FileAttributes.Normal);
				}

				File.Copy(sourcePath, destinationPath, true);
			});
		}

		/// <summary>
		/// Moves the file, replacing any file at the destination. True on success.
		/// </summary>
		public static bool RobustFileMove(string sourcePath, string destinationPath)
		{
			return RobustFileCopy(sourcePath, destinationPath) && RobustDeleteFile(sourcePath);
		}

		/// <summary>
		/// Copies the directory's files (and, when recursive, its subdirectories) to the destination. Existing files
		/// are replaced only with overwriteExisting. On failure errorString says why and the result is false.
		/// </summary>
		public static bool RobustDirectoryCopy(string sourcePath, string destinationPath, bool overwriteExisting, out string errorString, bool recursive = true)
		{
			errorString = null;
			try
			{
				var source = new DirectoryInfo(sourcePath);
				if (!source.Exists)
				{
					errorString = "The directory \"" + sourcePath + "\" does not exist.";
					return false;
				}

				Directory.CreateDirectory(destinationPath);
				foreach (FileInfo file in source.GetFiles())
				{
					string target = CombinePath(destinationPath, file.Name);
					if (File.Exists(target) && !overwriteExisting)
					{
						continue;
					}

					if (!RobustFileCopy(file.FullName, target))
					{
						errorString = "Failed to copy \"" + file.FullName + "\" to \"" + target + "\".";
						return false;
					}
				}

				if (recursive)
				{
					foreach (DirectoryInfo child in source.GetDirectories())
					{
						if (!RobustDirectoryCopy(child.FullName, CombinePath(destinationPath, child.Name), overwriteExisting, out errorString, true))
						{
							return false;
						}
					}
				}

				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
			{
				errorString = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Deletes everything in the directory, and with includeRoot the directory itself. True when done.
		/// </summary>
		public static bool ClearDirectory(string path, bool includeRoot)
		{
			var directory = new DirectoryInfo(path);
			if (!directory.Exists)
			{
				return true;
			}

			bool succeeded = true;
			foreach (FileInfo file in directory.GetFiles())
			{
				succeeded &= RobustDeleteFile(file.FullName);
			}

			foreach (DirectoryInfo child in directory.GetDirectories())
			{
				succeeded &= ClearDirectory(child.FullName, true);
			}

			if (succeeded && includeRoot)
			{
				succeeded = Retry(() => directory.Delete(false));
			}

			return succeeded;
		}

		/// <summary>
		/// Deletes the directory with its content (a downloaded file's folder, an application folder), then each parent
		/// that is left empty, going up at most maxParentLevels parents. A parent that is not empty stops the walk. False
		/// when a delete failed.
		/// </summary>
		public static bool DeleteEmptyParentDirectories(string directoryPath, int maxParentLevels = int.MaxValue)
		{
			if (!ClearDirectory(directoryPath, false))
			{
				return false;
			}

			var directory = new DirectoryInfo(directoryPath);
			for (int level = 0; directory != null && level <= maxParentLevels; level++)
			{
				if (!directory.Exists)
				{
					directory = directory.Parent;
					continue;
				}

				if (directory.EnumerateFileSystemInfos().Any() || directory.Parent == null)
				{
					return true;
				}

				DirectoryInfo current = directory;
				if (!Retry(() => current.Delete(false)))
				{
					return false;
				}

				directory = directory.Parent;
			}

			return true;
		}

		/// <summary>
		/// Writes the text as UTF-8 without a byte-order mark, replacing the file.
		/// </summary>
		public static async Task WriteAllTextAsyncWithoutBOM(string text, string path)
		{
			byte[] bytes = new UTF8Encoding(false).GetBytes(text ?? string.Empty);
			using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, true))
			{
				await stream.WriteAsync(bytes, 0, bytes.Length);
			}
		}

		private static bool Retry(Action action) => Retry(out _, action);

		private static bool Retry(out string errorMessage, Action action)
		{
			for (int attempt = 1; ; attempt++)
			{
				try
				{
					action();
					errorMessage = null;
					return true;
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					if (attempt >= RetryCount)
					{
						errorMessage = ex.Message;
						return false;
					}

					Thread.Sleep(RetryDelay);
				}
			}
		}
	}
}
