using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Interaction logic for ScreenSaver.xaml
    /// </summary>
    public partial class ScreenSaver : UserControl
    {
        private System.Windows.Threading.DispatcherTimer _timer;
        private List<BitmapImage> _imageCollection;
        private DoubleAnimation _fadeIn;
        private DoubleAnimation _fadeOut;
        private int _imageCounter;
        private bool _isRunning;

        private readonly string _imageRoot;

        /// <summary>
        /// Constructs a ScreenSaver and initializes all variables for usage.
        /// </summary>
        public ScreenSaver()
        {
            // The path is built by plain concatenation, so BaseDirectory's trailing separator
            // yields a doubled backslash before "Images"; only this folder is read, and only
            // top-level .bmp and .jpg files.
            _imageRoot = AppDomain.CurrentDomain.BaseDirectory + @"\Images";
            _imageCounter = 0;
            _isRunning = false;
            _imageCollection = new List<BitmapImage>();
            _timer = new System.Windows.Threading.DispatcherTimer();
            // A one-minute default; the int overload replaces it, so e.g. ScreenSaver(5) advances
            // every five minutes.
            _timer.Interval = TimeSpan.FromMinutes(1);
            _timer.Tick += Timer_Tick;
            // fade in and out
            _fadeIn = new DoubleAnimation(1d, TimeSpan.FromMilliseconds(1000d));
            _fadeOut = new DoubleAnimation(0d, TimeSpan.FromMilliseconds(1000d));
            // The image swap happens only once the fade-out finishes, so the new picture is never
            // seen at full opacity mid-fade.
            _fadeOut.Completed += FadeOut_Completed;
            Loaded += ScreenSaver_Loaded;
            InitializeComponent();
        }

        /// <summary>
        /// Constructs a ScreenSaver and initializes all variables for usage.
        /// </summary>
        public ScreenSaver(int interval)
            : this()
        { 
            // A negative interval makes TimeSpan negative and the DispatcherTimer setter throws;
            // zero makes it tick continuously.
            _timer.Interval = TimeSpan.FromMinutes(interval);
            InitializeComponent();
        }

        /// <summary>
        /// Stops the ScreenSaver.
        /// </summary>
        public void Stop()
        {
            if (_isRunning)
            {
                _timer.Stop();
                _isRunning = false;
            }
        }

        /// <summary>
        /// Starts the ScreenSaver.
        /// </summary>
        public void Start()
        {
            // do not start this if it is broken to begin with
            if (_imageCollection == null)
            {
                return;
            }
            
            // With zero or one image there is nothing to cycle, so the timer is never started and
            // Stop has nothing to do.
            switch (_imageCollection.Count)
            {
                case 0:
                    SetResourceReference(BackgroundProperty, "NormalBackgroundBrush");
                    break;
                case 1:
                    DisplayedImage.Source = _imageCollection[0];
                    break;
                default:
                    // Guards against a second Start restarting the cycle from the first image
                    // while already running.
                    if (!_isRunning)
                    {
                        _isRunning = true;
                        _imageCounter = 0;
                        // The counter is left pointing at the next image to show, which
                        // FadeOut_Completed relies on.
                        DisplayedImage.Source = _imageCollection[_imageCounter++];
                        _timer.Start();
                    }
                    break;
            }
        }

        /// <summary>
        /// Tells if there are images in the image folder to display
        /// </summary>
        /// <returns>True if there are images in the image folder</returns>
        public bool HasImages()
        {
            // Checked against the folder on disk, not the loaded list, so the answer can differ
            // from what Start sees if files change after Loaded.
            var directory = new DirectoryInfo(_imageRoot);
            if(!directory.Exists)
            {
                return false;
            }
            var curImages = directory.GetFiles("*.bmp").Length + directory.GetFiles("*.jpg").Length;
            return curImages > 0;
        }

        #region Private Helper Methods
        private void FadeOut_Completed(object sender, EventArgs e)
        {
            // Wraps after the last image so the slideshow loops, e.g. with 3 images the order is
            // 0,1,2,0,1,...
            if (_imageCounter >= _imageCollection.Count)
            {
                _imageCounter = 0;
            }
            DisplayedImage.Source = _imageCollection[_imageCounter++];
            BeginAnimation(OpacityProperty, _fadeIn);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            BeginAnimation(OpacityProperty, _fadeOut);
        }

        /// <summary>
        /// Loaded can fire again each time the control re-enters the visual tree; the files are
        /// read only until some have been loaded.
        /// </summary>
        private void ScreenSaver_Loaded(object sender, RoutedEventArgs e)
        {
            if (_imageCollection.Count > 0)
            {
                Start();
                return;
            }
            // add the image files to bitmap list
            var directory = new DirectoryInfo(_imageRoot);
            if(!directory.Exists)
            {
                return;
            }
            // All .bmp files come before all .jpg files, so display order is by extension first.
            foreach (var fileInfo in directory.GetFiles("*.bmp"))
            {
                _imageCollection.Add(new BitmapImage(new Uri(fileInfo.FullName)));
            }
            foreach (var fileInfo in directory.GetFiles("*.jpg"))
            {
                _imageCollection.Add(new BitmapImage(new Uri(fileInfo.FullName)));
            }
            _imageCollection.TrimExcess();
            Start();
        }
        #endregion
    }
}
