// The messages VideoHostControlViewModel
// shows over its video (a header banner, the wrong-patient banner, waiting and error messages) as
// state the control shows, and the refresh of the toolbar.
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public abstract partial class VideoHostControlViewModel
    {
        /// <summary>Text of the header banner (empty when none is shown).</summary>
        public string HeaderMessage { get; private set; } = string.Empty;

        /// <summary>Second line of the header banner (the deprecation notice).</summary>
        public string SecondHeaderMessage { get; private set; } = string.Empty;

        /// <summary>Text of the wrong-patient banner (empty when none is shown).</summary>
        public string PatErrorMessage { get; private set; } = string.Empty;

        /// <summary>The waiting or error message shown over the video (empty when none is shown).</summary>
        public string VideoMessage { get; private set; } = string.Empty;

        /// <summary>Whether the message over the video reports an error rather than a wait.</summary>
        public bool VideoMessageIsError { get; private set; }

        /// <summary>
        /// Shows the header banner; a header that allows a click retries the connection when clicked
        /// (AllowHeaderClick).
        /// </summary>
        protected void ShowErrorMessageHeader(string message, bool isError = true, bool allowClick = false, VideoErrorMessageState state = VideoErrorMessageState.Text)
        {
            HeaderMessage = message ?? string.Empty;
            ErrorMessageState = isError ? state : VideoErrorMessageState.None;
            AllowHeaderClick = allowClick;
            Notify(nameof(HeaderMessage));
        }

        internal void HideErrorMessageHeader()
        {
            HeaderMessage = string.Empty;
            ErrorMessageState = VideoErrorMessageState.None;
            AllowHeaderClick = false;
            Notify(nameof(HeaderMessage));
        }

        protected void ShowDeprecationMessageHeader(string message, bool show = true, bool allowClick = false)
        {
            SecondHeaderMessage = show ? message ?? string.Empty : string.Empty;
            Notify(nameof(SecondHeaderMessage));
        }

        protected void ShowPatErrorMessage(string message)
        {
            PatErrorMessage = message ?? string.Empty;
            Notify(nameof(PatErrorMessage));
        }

        protected void HidePatErrorMessage()
        {
            PatErrorMessage = string.Empty;
            Notify(nameof(PatErrorMessage));
        }

        protected void ShowWaitingMessage(string message, bool isError = false, bool allowClick = false)
        {
            VideoMessage = message ?? string.Empty;
            VideoMessageIsError = isError;
            AllowHeaderClick = allowClick;
            Notify(nameof(VideoMessage));
        }

        protected void HideWaitingMessage()
        {
            if (!VideoMessageIsError)
            {
                VideoMessage = string.Empty;
                Notify(nameof(VideoMessage));
            }
        }

        /// <summary>Shows an error over the video; with collapseVideo the video gives way to the message.</summary>
        protected void ShowErrorMessage(string message, bool collapseVideo = false)
        {
            VideoMessage = message ?? string.Empty;
            VideoMessageIsError = true;
            CollapseVideoOnError = collapseVideo;
            ErrorMessageState = VideoErrorMessageState.Text;
            Notify(nameof(VideoMessage));
        }

        protected void HideErrorMessage()
        {
            if (VideoMessageIsError)
            {
                VideoMessage = string.Empty;
                VideoMessageIsError = false;
                CollapseVideoOnError = false;
                ErrorMessageState = VideoErrorMessageState.None;
                Notify(nameof(VideoMessage));
            }
        }

        /// <summary>Refreshes what the toolbar offers after the model, features or state changed.</summary>
        protected void UpdateUI()
        {
            UpdateCameraSelection();
            UpdateToolbar();
        }
    }
}
