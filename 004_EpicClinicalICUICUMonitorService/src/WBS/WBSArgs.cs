using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Xml;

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
    /// Loads and saves the monitor's files on the Web Blob Server (its address is in the start-up
    /// information) on background tasks: PNG images and SVG documents.
    /// </summary>
    public class WBSDataManager
    {
        public static WBSDataManager Instance { get; } = new WBSDataManager();

        private readonly WBSClient _client = new WBSClient();

        public string ServerUrl
        {
            get { return ServiceLayer.Instance.GetInitializationInfoValue("WebBlobServerUrl") as string; }
        }

        public Task<LoadResult<BitmapSource>> LoadPNGAsync(BlobFileArgs args)
        {
            return Load(args, DecodeFrozenBitmap);
        }

        /// <summary>An image decoded whole from its bytes and frozen, so any thread may use it.</summary>
        public static BitmapSource DecodeFrozenBitmap(byte[] bytes)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = new MemoryStream(bytes);
            image.EndInit();
            image.Freeze();
            return image;
        }

        public Task<LoadResult<XmlDocument>> LoadSVGAsync(BlobFileArgs args)
        {
            return Load(args, bytes =>
            {
                var document = new XmlDocument();
                document.LoadXml(Encoding.UTF8.GetString(bytes));
                return document;
            });
        }

        /// <summary>
        /// Saves an SVG document as a new file (NewBlobFileArgs) or over an existing one (BlobFileArgs).
        /// </summary>
        public Task<SaveResult> SaveSVGAsync(FileArgs args, XmlDocument svg)
        {
            return Task.Run(() =>
            {
                try
                {
                    BlobFile saved = _client.Upload(Encoding.UTF8.GetBytes(svg.OuterXml), args);
                    return new SaveResult { Success = saved != null, FileInfo = saved };
                }
                catch (Exception e)
                {
                    WBSHelpers.Log("Unable to save file to blob server.", e.ToString(), TraceEventType.Error, LogEntryType.Error);
                    return new SaveResult { Success = false };
                }
            });
        }

        private Task<LoadResult<T>> Load<T>(BlobFileArgs args, Func<byte[], T> read)
        {
            return Task.Run(() =>
            {
                try
                {
                    byte[] bytes = _client.Download(args);
                    return bytes == null ? new LoadResult<T> { Success = false } : new LoadResult<T> { Success = true, FileData = read(bytes) };
                }
                catch (Exception e)
                {
                    WBSHelpers.Log("Unable to load file from blob server.", e.ToString(), TraceEventType.Error, LogEntryType.Error);
                    return new LoadResult<T> { Success = false };
                }
            });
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
