using System;
using System.IO;

namespace Epic.Release.IO
{
    /// <summary>
    /// A fresh temporary directory, deleted with its content on dispose.
    /// </summary>
    public class StagingDirectory : IDisposable
    {
        public StagingDirectory() : this(false, null)
        {
        }

        /// <param name="underRoot">True to make the directory under <paramref name="root"/> rather than the temp path.</param>
        /// <param name="root">The directory (a drive root) to stage under.</param>
        public StagingDirectory(bool underRoot, string root)
        {
            var parent = underRoot && !string.IsNullOrEmpty(root)
                ? FileSystemOperations.CombinePath(root, "KuiperStaging")
                : FileSystemOperations.GetKuiperTempPath();
            TempDirectory = Directory.CreateDirectory(FileSystemOperations.CombinePath(parent, Path.GetRandomFileName()));
        }

        public DirectoryInfo TempDirectory { get; }

        public void Dispose()
        {
            try
            {
                TempDirectory.Refresh();
                if (TempDirectory.Exists)
                {
                    TempDirectory.Delete(true);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
