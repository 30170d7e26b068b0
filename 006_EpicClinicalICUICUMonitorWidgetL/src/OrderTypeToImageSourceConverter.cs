using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converts an order type and a collection of imaging type IDs to the matching order icon.
    /// </summary>
    public class OrderTypeToImageSourceConverter : IMultiValueConverter
    {
        #region Private members
        /// <summary>
        /// siteOfOrigin resolves against the application's launch location, so these files must be
        /// deployed beside the executable rather than embedded.
        /// </summary>
        private const string ImagePath = "pack://siteOfOrigin:,,,/Resources/";
        private const string ImgFile = "LabImaging.png";
        private const string LabFile = "LabNormal.png";

        private readonly Uri _imageOrderIconUri;
        private readonly Uri _labOrderIconUri;
        #endregion

        /// <summary>
        /// Default constructor.  Preloads the URI's to make everything a bit faster.
        /// </summary>
        public OrderTypeToImageSourceConverter()
        {
            _imageOrderIconUri = new Uri(ImagePath + ImgFile);
            _labOrderIconUri = new Uri(ImagePath + LabFile);
        }

        /// <summary>
        /// Does the actual conversion - gets a single object that should be the order type and a collection of objects that is the imaging type IDs.
        /// </summary>
        /// <param name="value">Array containing the order type and the array of imaging type Ids.</param>
        /// <param name="targetType">Not used</param>
        /// <param name="param">Not used.</param>
        /// <param name="cul">Not used.</param>
        /// <returns>Either a Lab or a Diagnostat Test icon.</returns>
        public object Convert(object[] value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value == null)
            {
                // Don't check for a null target type, since we hard code the return.
                return null;
            }

            // We know that one value will be the type and that the other will be a collection of strings (even though we won't check).
            string orderType = null;
            string[] imagingProcIds = null;

            // Each slot takes the first value of its type, whatever the order. A string[] is never
            // taken as the order type, and a string is never taken as the ID array.
            foreach (object val in value)
            {
                if (orderType == null)
                {
                    orderType = val as string;
                }

                if (imagingProcIds == null)
                {
                    imagingProcIds = val as string[];
                }
            }

            // Fail initialization
            if (orderType == null || imagingProcIds == null)
            {
                return null;
            }

            // Set the default to the lab icon, since it's the most likely.
            Uri imgUri = _labOrderIconUri;

            foreach (string imageProcId in imagingProcIds)
            {
                // The comparison is ordinal and case-sensitive.
                if (string.Equals(orderType, imageProcId))
                {
                    imgUri = _imageOrderIconUri;
                    break;
                }
            }

            // A new BitmapImage is created on every conversion. Only the URIs are shared.
            return new BitmapImage(imgUri);
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetType">Type to convert back</param>
        /// <param name="param">Parameter to use when converting back</param>
        /// <param name="cul">Culture to use for convert back</param>
        /// <returns>Throws NotImplementedException</returns>
        public object[] ConvertBack(object value, Type[] targetType, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }
}
