using System.Runtime.InteropServices;

namespace DorroRio.FileLogging.Interop
{
    /// <summary>The application a file-log line comes from.</summary>
    public enum Application
    {
        VB = 0,
        NET = 1,
    }

    /// <summary>The module a file-log line comes from; the host logs the modules it has enabled.</summary>
    public enum ModuleFlag
    {
        EMCAuthentication = 1,
    }

    /// <summary>
    /// The host's (VB) file logger, which a .NET component is handed so that its lines go to the host's log file.
    /// </summary>
    [ComVisible(true)]
    [Guid("4B7E9D21-3C6A-4F80-A1E5-2D9C8B7F6E03")]
    public interface IInteropFileLogger
    {
        void LogToFile(int application, int module, [MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.BStr)] string function, [MarshalAs(UnmanagedType.BStr)] string data, bool isImportant);
    }

    /// <summary>
    /// The process's file logger: hands each line to the host's logger once the host has set one; lines
    /// before that are not logged.
    /// </summary>
    public sealed class FileLogger
    {
        private static readonly FileLogger _logger = new FileLogger();
        private IInteropFileLogger _vbFileLogger;

        private FileLogger() { }

        public static FileLogger GetLogger() => _logger;

        public void SetVbFileLogger(IInteropFileLogger logger)
        {
            _vbFileLogger = logger;
        }

        public void LogToFile(Application application, ModuleFlag module, string fileName, string function, string data, bool isImportant)
        {
            _vbFileLogger?.LogToFile((int)application, (int)module, fileName, function, data, isImportant);
        }
    }
}
