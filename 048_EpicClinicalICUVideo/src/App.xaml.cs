/*
 * Turns name=value startup arguments into application properties, then builds the application
 * resources from a loose XAML style file and culture-specific images. OnStartup copies values for
 * six recognized names into Properties and passes a prepared parser context to MergeThemes, whose
 * result replaces the current resources. Load failures in MergeThemes are caught, so startup
 * continues with whatever loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.IO;
using System.Windows.Documents;
using System.Globalization;

namespace Epic.Clinical.ICU.Video
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region Member Variables

        /// <summary>
        /// Keeps the merged dictionary built at startup; only OnStartup writes it.
        /// </summary>
        private List<ResourceDictionary> _rDict;

        #endregion

        #region Override Methods

        /// <summary>
        /// Override the Application by parsing startup parameters into properties
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            string[] args = e.Args;
            // Each argument is split on '=' and only the first two parts are used, so
            // "LocaleName=a=b" stores "a"; names not matched below are ignored.
            foreach (var data in args)
            {
                // index = 0, paramater name;
                // index = 1, paramater value;
                string[] splitData = data.Split('=');
                // get the window handle to send back the retun message
                // RethWnd="hWnd paramater get from caller, type = Int32.
                if (splitData[0] == "RetMsgName")
                {
                    // The return-message and handle values are stored under keys renamed from the
                    // argument names, and all values remain strings.
                    this.Properties["MessageName"] = splitData[1];
                }
                else if (splitData[0] == "RethWnd")
                {
                    this.Properties["MessagehWnd"] = splitData[1];
                }
                else if (splitData[0] == "QuitFuntionMsgName")
                {
                    this.Properties["QuitFuntionMessageName"] = splitData[1];
                }
                else if (splitData[0] == "LocaleName")
                {
                    this.Properties["LocaleName"] = splitData[1];
                }
                else if (splitData[0] == "RunMode")
                {
                    this.Properties["RunMode"] = splitData[1];
                }
                else if (splitData[0] == "ClientType")
                {
                    this.Properties["ClientType"] = splitData[1];
                }
            }
            _rDict = new List<ResourceDictionary>();    
            string fullPath = AppDomain.CurrentDomain.BaseDirectory;
            ParserContext pc = new ParserContext();
            // Mapping the default and x prefixes lets the loose XAML file be parsed without
            // declaring these namespaces itself.
            pc.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            pc.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
            ResourceDictionary rTemp = MergeThemes(fullPath, pc);
            if (rTemp != null)
            {

                _rDict.Add(rTemp);
                Application.Current.Resources.Clear();
                Current.Resources = rTemp;
            }
        }

        #endregion

        #region Instance Methods

        public static ResourceDictionary MergeThemes(string fullPath, ParserContext pc)
        {
            ResourceDictionary rdTemp = new ResourceDictionary();
            // BeginInit defers the dictionary's initialization until EndInit, which runs after
            // both merges.
            rdTemp.BeginInit();
            FileInfo files = new FileInfo(fullPath + @"\UIStyles.xaml");
            try
            {
                using (FileStream fs = new FileStream(files.FullName, FileMode.Open, FileAccess.Read))
                {
                    rdTemp.MergedDictionaries.Add(XamlReader.Load(fs, pc) as ResourceDictionary);
                }
            }
            catch (XamlParseException xe)
            {
                // Errors are only shown to the user; the image step still runs, so the result may
                // lack the styles.
                MessageBox.Show(xe.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            try
            {
                DirectoryInfo directoryInfo;
                string cultureName = CultureInfo.CurrentCulture.Name;
                // The culture folder sits beside the base directory: with base directory
                // D:\App\bin\ and culture en-US, images come from D:\App\en-US\VideoApp\.
                directoryInfo = new DirectoryInfo(fullPath + @"..\" + cultureName + @"\VideoApp\");
                if (directoryInfo != null && directoryInfo.Exists)
                {
                    string directory = directoryInfo.FullName;
                    ResourceDictionary rDictForImages = new ResourceDictionary();
                    //Add images resources
                    Dictionary<string, string> imageResources = VideoResource.ImageResource;
                    foreach (var imageKey in imageResources.Keys)
                    {
                        string imagePath = imageResources[imageKey];
                        // Each image path from VideoResource.ImageResource is appended to the
                        // culture folder, and the bitmap is stored under the same key.
                        imagePath = directory + imagePath;
                        BitmapImage image = new BitmapImage(new Uri(imagePath));
                        rDictForImages.Add(imageKey, image);
                    }
                    // The image dictionary is merged only after every image loads, so any failure
                    // skips all images silently.
                    rdTemp.MergedDictionaries.Add(rDictForImages);
                }
            }
            catch
            {
            }
            rdTemp.EndInit();

            return rdTemp;
        }

        #endregion
    }
}
