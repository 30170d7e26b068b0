using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Finds icon images by name: "identifier[_disabled].png" under the base URI, in the folder of
    /// the icon mode (Dark, Light, or the current theme's), falling back to the base folder itself.
    /// Images are cached per theme.
    /// </summary>
    public class ImageLookup
    {
        private const string DefaultBaseUri = MonitorUtilities.PackURI + "/Resources/Icons/";
        private static readonly ImageLookup _instance = new ImageLookup();

        private readonly Dictionary<string, BitmapImage> _cache = new Dictionary<string, BitmapImage>();

        public static ImageLookup Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// How files are found and loaded; the default looks on disk beside the application.
        /// </summary>
        public IImageLookupConfig Config { get; set; } = new FileImageLookupConfig();

        /// <summary>
        /// The theme name (Night or Day); Night uses the Dark icons.
        /// </summary>
        public string CurrentTheme { get; set; } = Theme.Night.ToString();

        public BitmapImage FilenameToImage(string identifier, string uri, bool defaultEnabled, bool useCache = true, IconMode iconMode = IconMode.Theme,
            bool allowFallbackURI = true)
        {
            if (string.IsNullOrEmpty(identifier))
                return null;

            string baseUri = string.IsNullOrEmpty(uri) ? DefaultBaseUri : uri;
            if (!baseUri.EndsWith("/"))
                baseUri += "/";
            string fileName = identifier + (defaultEnabled ? string.Empty : "_disabled") + ".png";

            string folder;
            switch (iconMode)
            {
                case IconMode.Dark:
                    folder = "Dark/";
                    break;
                case IconMode.Light:
                    folder = "Light/";
                    break;
                case IconMode.Theme:
                    folder = string.Equals(CurrentTheme, Theme.Day.ToString(), StringComparison.OrdinalIgnoreCase) ? "Light/" : "Dark/";
                    break;
                default:
                    folder = string.Empty;
                    break;
            }

            List<string> candidates = new List<string> { baseUri + folder + fileName };
            if (allowFallbackURI && folder.Length > 0)
                candidates.Add(baseUri + fileName);

            foreach (string candidate in candidates)
            {
                BitmapImage image;
                lock (_cache)
                {
                    if (useCache && _cache.TryGetValue(candidate, out image))
                        return image;
                }

                Uri imageUri = new Uri(candidate, UriKind.RelativeOrAbsolute);
                if (!Config.DoesFileExist(imageUri, ToLocalPath(candidate)))
                    continue;

                image = Config.CreateImage(imageUri);
                if (useCache && image != null)
                {
                    lock (_cache)
                        _cache[candidate] = image;
                }
                return image;
            }
            return null;
        }

        /// <summary>
        /// The Windows system icon shown for a message box image.
        /// </summary>
        public static BitmapSource GetSystemIcon(MessageBoxImage image)
        {
            Icon icon;
            switch (image)
            {
                case MessageBoxImage.Error:
                    icon = SystemIcons.Error;
                    break;
                case MessageBoxImage.Question:
                    icon = SystemIcons.Question;
                    break;
                case MessageBoxImage.Warning:
                    icon = SystemIcons.Warning;
                    break;
                case MessageBoxImage.Information:
                    icon = SystemIcons.Information;
                    break;
                default:
                    return null;
            }
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// The file behind a site-of-origin pack URI (the application's folder), else the text itself.
        /// </summary>
        private static string ToLocalPath(string uri)
        {
            if (uri.StartsWith(MonitorUtilities.PackURI, StringComparison.OrdinalIgnoreCase))
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, uri.Substring(MonitorUtilities.PackURI.Length).TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            return uri;
        }

        private class FileImageLookupConfig : IImageLookupConfig
        {
            public bool DoesFileExist(Uri uri, string path)
            {
                return File.Exists(path);
            }

            public BitmapImage CreateImage(Uri uri)
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.UriSource = uri;
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
