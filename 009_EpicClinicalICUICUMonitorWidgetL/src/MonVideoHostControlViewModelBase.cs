/*
 * Holds the message handling that monitor-side video view models share, on top of the common video
 * host view model. Subclasses override Communicator_Receive for their own messages and pass the
 * rest down to this one, which sets scale and window visuals, clears overlays, cleans up, forwards
 * auth tickets and rebuilds the connected-user list. ReceiveAuthTicket does nothing by default;
 * subclasses override it.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    using System.Windows.Forms;
    using System.Windows.Threading;
    using Epic.Clinical.Ambulatory.Telemedicine.Interop;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    /// <summary>
    /// Video control for the monitor device.
    /// </summary>
    public abstract class MonVideoHostControlViewModelBase : VideoHostControlViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MonVideoHostControlViewModelBase"/> class.
        /// </summary>
        public MonVideoHostControlViewModelBase()
        {
            this.PropertyChanged += this.VideoViewModel_PropertyChanged;
        }

        #region Private Methods

        /// <summary>
        /// Handle incoming communication.
        /// </summary>
        /// <param name="message">The message.</param>
        protected virtual void Communicator_Receive(CommunicatorReceivedMessage message)
        {
            switch ((CommunicationMessage)message.MessageID)
            {
                case CommunicationMessage.UpdateVideoScale:
                    // The payload is unboxed straight to double, so it must carry a boxed double.
                    this.VideoScale = (double)message.Message;
                    break;
                case CommunicationMessage.UpdateVisuals:
                    UpdateVisualsMessage msg = message.Message as UpdateVisualsMessage;
                    // The window handle and owner window are taken from the visuals message.
                    this.WindowHandle = msg.Hwnd;
                    this.Owner = msg.Window;

                    break;
                case CommunicationMessage.ClearVisuals:
                    this.HidePipControls();
                    this.HideZoomControls();
                    break;
                case CommunicationMessage.Cleanup:
                    // HandleQuit runs before CleanUp.
                    this.HandleQuit();
                    this.CleanUp();
                    break;
                case CommunicationMessage.RequestAuthTicket:
                    this.ReceiveAuthTicket();
                    break;

                case CommunicationMessage.UpdateParticipants:
                    this.LoadConnectedUsers(message.Message as GetVideoConnectedUsersResponse);
                    break;
            }
        }

        private void LoadConnectedUsers(GetVideoConnectedUsersResponse response)
        {
            // The list is rebuilt on the UI thread, because ConnectedUsers is bound to the view.
            MonitorUtilities.PushToUIThread(delegate (object x)
            {
                this.ConnectedUsers.Clear();
                // UpdateConnectedUsers is called even for a null response; in that case the list
                // is left empty.
                this.UpdateConnectedUsers(response);

                if (response == null)
                {
                    return;
                }

                int numberOfBackgroundUsers = 0;
                foreach (var currUser in response.ConnectedUsers)
                {
                    // Users are matched to the current user by MemberID, and that user is not
                    // listed.
                    if (currUser.MemberID == this.Model.MemberID)  // This is the current user, who is not listed
                    {
                    }
                    else if (currUser.IsBackgroundUser)  // This is a background user, strip out and track here
                    {
                        numberOfBackgroundUsers++;
                    }
                    else  // This is the other user, need to display other user names
                    {
                        this.ConnectedUsers.Add(currUser.Name);
                    }
                }

                // Background users are shown as a single entry, added after the named users: one
                // uses the singular text, and three give the plural text formatted with 3.
                if (numberOfBackgroundUsers > 0)
                {  
                    if (numberOfBackgroundUsers == 1)
                    {
                        this.ConnectedUsers.Add(Properties.Resources.BackgroundUserName);
                    }
                    else
                    {
                        this.ConnectedUsers.Add(string.Format(Properties.Resources.BackgroundUsersName, numberOfBackgroundUsers));
                    }
                }

                this.UpdateUI();
            }, null);
        }

        /// <summary>
        /// On communication, determine what the request is, and reply back with auth ticket.
        /// </summary>
        protected virtual void ReceiveAuthTicket()
        {
        }

        #endregion
    }
}
