using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Epic.Clinical.ICU.ICUMonitor.Services.WBS;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// The user name and password a provider photo server asks for.
    /// </summary>
    public class ProviderPhotoCredential : NetworkCredential
    {
        public ProviderPhotoCredential(string userName, string password) : base(userName, password)
        {
        }
    }

    /// <summary>
    /// What to load: the image's address, the credential and time limit for an HTTP load, and who
    /// to tell when the HTTP load fails.
    /// </summary>
    public class ImageLoadArgs
    {
        public string ImageURI { get; set; }
        public ICredentials Credential { get; set; }
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);
        public EventHandler<ErrorEventArgs> HttpImageLoadFailureCallback { get; set; }
    }

    /// <summary>
    /// Loads images off the UI thread; the image comes back frozen, so any thread may show it.
    /// </summary>
    public static class ImageLoader
    {
        public static Task<BitmapSource> LoadImageAsync(ImageLoadArgs args)
        {
            return Task.Run(() =>
            {
                byte[] data;
                Uri uri = new Uri(args.ImageURI, UriKind.RelativeOrAbsolute);
                if (uri.IsAbsoluteUri && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    try
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                        request.Credentials = args.Credential;
                        request.Timeout = (int)args.Timeout.TotalMilliseconds;
                        using (WebResponse response = request.GetResponse())
                        using (MemoryStream buffer = new MemoryStream())
                        {
                            response.GetResponseStream().CopyTo(buffer);
                            data = buffer.ToArray();
                        }
                    }
                    catch (Exception ex)
                    {
                        args.HttpImageLoadFailureCallback?.Invoke(args, new ErrorEventArgs(ex));
                        return null;
                    }
                }
                else
                {
                    data = File.ReadAllBytes(uri.IsAbsoluteUri ? uri.LocalPath : args.ImageURI);
                }

                return WBSDataManager.DecodeFrozenBitmap(data);
            });
        }
    }
}
