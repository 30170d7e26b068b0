// The application's window (App's StartupUri). It hands its handle to the
// message handler, which talks with the host and parses its messages into the window's video data model.
using System;
using System.Windows;
using System.Windows.Interop;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls;

namespace Epic.Clinical.ICU.Video
{
    /// <summary>
    /// The video window: the video host control, driven by the view model of the run mode over the host's messages.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly WindowMessageHandler _messageHandler;

        public MainWindow()
        {
            InitializeComponent();
            ClientTypeEnum clientType;
            Enum.TryParse(Convert.ToString(Application.Current.Properties["ClientType"]), out clientType);
            _messageHandler = new WindowMessageHandler(this, new VideoDataModel(), clientType);
            _messageHandler.QuitFunction = Close;
            DataContext = _messageHandler.VideoModel;
            RunMode runMode;
            Enum.TryParse(Convert.ToString(Application.Current.Properties["RunMode"]), out runMode);
            VideoHost.DataContext = runMode == RunMode.RemoteUser ? new VARemoteUserVideoViewModel(_messageHandler)
                : runMode == RunMode.BedsideUser ? (VideoHostControlViewModel)new VABedsideVideoViewModel(_messageHandler)
                : new VAVideoVisitVideoViewModel(_messageHandler);
            VideoHost.AddDelegates();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            _messageHandler.AcquireHandler(new WindowInteropHelper(this).Handle);
        }

        protected override void OnClosed(EventArgs e)
        {
            _messageHandler.Cleanup();
            base.OnClosed(e);
        }
    }
}
