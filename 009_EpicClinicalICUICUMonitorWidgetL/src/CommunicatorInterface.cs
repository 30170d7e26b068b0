/// easily mock out the Communicator with ICommunicator for testing (injection pattern) 
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// DisplayMessageBox is a delegate that is used to display a message.
    public delegate void DisplayMessageBox(string message);

    // GetAuthTicket is a delegate thats gets an Auth ticket.
    public delegate void GetAuthTicket(Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.FlashVideoDisplay.RoleType Role, bool isLocal);

    // Used to delegate the Communicator Received event to the bridge...which is used by the WebVideo class.
    public delegate void MessageReceivedEventHandler(CommunicatorReceivedMessage message);

    /// <summary>
    /// Raised with the new position of the video.
    /// </summary>
    public delegate void PositionChanged(PositionEnum pos);

    /// <summary>
    /// Receives the captured image as a string.
    /// </summary>
    public delegate void ScreenShotComplete(string imageData);

    /// <summary>
    /// ICommunicator Interface
    /// </summary>
    public interface ICommunicator
    {
        /// <summary>
        /// Gets or sets the Video Model.
        /// </summary>
        VideoDataModel VideoModel { get; set; }

        /// <summary>
        /// Sends a message to the Communicator.
        /// </summary>
        /// <param name="args">The data that is to be sent with the message</param>
        /// <returns>not implemented</returns>
        string Send(params object[] args);

        /// <summary>
        /// Sends a message without data to the Communicator.
        /// </summary>
        /// <param name="message">The message to send</param>
        void Send(CommunicationMessage message);

        /// <summary>
        /// Raised when a message is received.
        /// </summary>
        event MessageReceivedEventHandler Receive;
    }
}
