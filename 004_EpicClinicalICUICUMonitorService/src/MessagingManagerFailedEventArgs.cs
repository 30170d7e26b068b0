using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using DorroRio.Services.SignalR;
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Event args class for messaging manager failures to send or get messages
    /// </summary>
    internal class MessagingManagerFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Instance of SignalR app client that failed
        /// </summary>
        public string DynamicClientID { get; set; }
    }
}
