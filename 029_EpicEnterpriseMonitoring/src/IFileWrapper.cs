using System.IO;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// The file system operations the registration helper uses (see <see cref="FileWrapper"/>).
    /// </summary>
    public interface IFileWrapper
    {
        bool FileExists(string filePath);

        void DeleteFile(string filePath);

        string ReadFile(string filePath);

        void WriteFile(string filePath, string content);

        string GetProgramDataPath();

        string CombinePaths(params string[] paths);

        DirectoryInfo CreateDirectory(string path);
    }
}
