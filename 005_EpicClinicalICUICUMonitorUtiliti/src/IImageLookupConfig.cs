/*
 * Checks whether an image file exists for a Uri and path, and creates a WPF BitmapImage from a
 * Uri.
 */
using System;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public interface IImageLookupConfig {
        bool DoesFileExist(Uri uri, string path);
        BitmapImage CreateImage(Uri uri);
    }
}
