/*
 * Passes each file-system call straight to the matching System.IO or Environment method with no
 * extra checks, so exceptions such as FileNotFoundException reach callers unchanged.
 */
using System;
using System.IO;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Thin file-system wrapper used to abstract disk I/O (e.g. for unit testing registration key reads
    /// and writes).
    /// </summary>
    public class FileWrapper : IFileWrapper
    {
        /// <inheritdoc />
        public bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <inheritdoc />
        public void DeleteFile(string filePath)
        {
            File.Delete(filePath);
        }

        /// <inheritdoc />
        public string ReadFile(string filePath)
        {
            return File.ReadAllText(filePath);
        }

        /// <inheritdoc />
        public void WriteFile(string filePath, string content)
        {
            // Replaces any existing file content in full.
            File.WriteAllText(filePath, content);
        }

        /// <inheritdoc />
        public byte[] ReadFileBytes(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }

        /// <inheritdoc />
        public void WriteFileBytes(string filePath, byte[] content)
        {
            File.WriteAllBytes(filePath, content);
        }

        /// <inheritdoc />
        public string GetProgramDataPath()
        {
            // CommonApplicationData resolves to the machine-wide ProgramData folder on Windows,
            // the root of the registration directories.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        /// <inheritdoc />
        public string CombinePaths(params string[] paths)
        {
            return Path.Combine(paths);
        }

        /// <inheritdoc />
        public DirectoryInfo CreateDirectory(string path)
        {
            // Returns the existing directory without error if it is already there, so callers may
            // call it before every write.
            return Directory.CreateDirectory(path);
        }
    }
}
