using Epic.Clinical.ICU.ICUMonitor.Logging;
using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.Services.WBS
{
    /// <summary>
    /// What a blob-server upload or download is for: the user it is done as (empty: the signed-in user).
    /// </summary>
    public abstract class FileArgs
    {
        public string UserID { get; set; }
    }

    /// <summary>
    /// A file that already has its place on the blob server.
    /// </summary>
    public class BlobFileArgs : FileArgs
    {
        public BlobFile FileInfo { get; set; }
    }

    /// <summary>
    /// A new file: the server names it (GetWBSSaveInfo) from its type, extension and prefix.
    /// </summary>
    public class NewBlobFileArgs : FileArgs
    {
        public BlobType Type { get; set; }
        public FileExtension Extension { get; set; }
        public string FilePrefix { get; set; }
    }

    /// <summary>
    /// Where the Web Blob Server is: its address, taken from the start-up information.
    /// </summary>
    public class WBSDataManager
    {
        public static WBSDataManager Instance { get; } = new WBSDataManager();

        public string ServerUrl
        {
            get { return ServiceLayer.Instance.GetInitializationInfoValue("WebBlobServerUrl") as string; }
        }
    }

    internal static class WBSHelpers
    {
        public static void Log(string message, string details, TraceEventType severity, LogEntryType type)
        {
            MessageLogging.Log(message, details ?? string.Empty, severity, type, "WBS");
        }
    }
}
