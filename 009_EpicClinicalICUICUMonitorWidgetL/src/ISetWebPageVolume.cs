using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <remarks>
    /// Used to call WebVideo's SetWebPageVolume and initialize all its subcomponents
    /// not those of VideoManager
    /// </remarks>
    internal interface ISetWebPageVolume
    {
        /// <summary>
        /// type gives the severity recorded for the message.
        /// </summary>
        void LogMessage(string message, TraceEventType type);
        void PostMessage(string message);

        // these 3 set initialization
        void ReceivedValidInitializationMessage();
        void ReloadWebPage();
        void ActualStateChanged();

        // for sending error event and error toasting
        void ReportError(ECALErrorArgs errorArgs); // used by error handler
        /// <summary>
        /// Pairs with ReportError to remove a reported error.
        /// </summary>
        void ClearError();

        // when lost connection
        void EndSession();

        // client id validation
        ClientIDValidator GetClientIDValidator();
        ClientIDUsageTracker GetClientIDUsageTracker();

        // Set whether the video control has access to the local camera.
        void SetAllowLocalVideoAccess(bool allowLocalVideoAccess);
    }
}
