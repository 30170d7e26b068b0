/*
 * An Image whose Source is set only through MonitorUtilities.FilenameToImage, and is reloaded
 * whenever MonitorUtilities raises BroadcastThemeChangedEvent. Setting Descriptor or calling
 * UpdateSource stores the lookup arguments and loads the image; each theme change replays those
 * stored arguments. Any other change to Source, whether from code, a style or a binding, throws.
 * The control subscribes to the static event on Loaded and unsubscribes on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class IconImage : Image
    {
        public static readonly DependencyProperty DescriptorProperty =
            DependencyProperty.Register("Descriptor", typeof(string), typeof(IconImage), new PropertyMetadata(string.Empty, DescriptorChanged));

        public IconImage()
        {
            Loaded += IconImage_Loaded;
            Unloaded += IconImage_Unloaded;
        }

        public string Descriptor
        {
            get { return (string)GetValue(DescriptorProperty); }
            set { SetValue(DescriptorProperty, value); }
        }

        /// <summary>
        /// A Descriptor change loads the image with an empty baseUri, defaultEnabled set to true,
        /// and the defaults of the optional parameters.
        /// </summary>
        private static void DescriptorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IconImage).UpdateSource((string)e.NewValue, string.Empty, true);
        }

        /// <summary>
        /// Holds the last arguments passed to UpdateSource, kept so the theme reload can replay
        /// them.
        /// </summary>
        private string identifier { get; set; }

        private string baseUri { get; set; }

        private bool defaultEnabled { get; set; }

        private bool useCache { get; set; }

        /// <summary>
        /// True only while this class assigns Source, which lets OnPropertyChanged tell its own
        /// updates apart from outside ones.
        /// </summary>
        private bool updateSourceLock { get; set; }

        /// <summary>
        /// Guards against subscribing twice, since Loaded and Unloaded can fire more than once for
        /// one control. While subscribed, the static event keeps this control reachable.
        /// </summary>
        private bool hasLoaded { get; set; }


        public void UpdateSource(
            string identifier,
            string baseUri,
            bool defaultEnabled,
            bool useCache = true,
            IconMode iconMode = IconMode.Theme,
            bool allowFallbackURI = true)
        {
            this.identifier = identifier;
            this.baseUri = baseUri;
            this.defaultEnabled = defaultEnabled;
            this.useCache = useCache;

            updateSourceLock = true;
            this.Source = MonitorUtilities.FilenameToImage(
                identifier,
                baseUri,
                defaultEnabled,
                useCache,
                iconMode,
                allowFallbackURI);
            updateSourceLock = false;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == SourceProperty && !updateSourceLock)
            {
                throw new Exception("You cannot update Source directly. Call UpdateSource instead.");
            }
        }

        private void IconImage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (hasLoaded)
            {
                MonitorUtilities.BroadcastThemeChangedEvent -= MonitorUtilities_BroadcastThemeChangedEvent;
                hasLoaded = false;
            }
        }

        private void IconImage_Loaded(object sender, RoutedEventArgs e)
        {
            if (!hasLoaded)
            {
                MonitorUtilities.BroadcastThemeChangedEvent += MonitorUtilities_BroadcastThemeChangedEvent;
                hasLoaded = true;
            }
        }

        /// <summary>
        /// The reload always uses IconMode.Theme and allows the fallback URI, whatever iconMode and
        /// allowFallbackURI were passed to UpdateSource. Nothing happens until an identifier has
        /// been set.
        /// </summary>
        private void MonitorUtilities_BroadcastThemeChangedEvent(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(identifier))
            {
                updateSourceLock = true;
                this.Source = MonitorUtilities.FilenameToImage(
                    identifier,
                    baseUri,
                    defaultEnabled,
                    useCache,
                    IconMode.Theme,
                    true);
                updateSourceLock = false;
            }
        }
    }
}
