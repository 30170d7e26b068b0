using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Event arguments passed to the <see cref="Connection.PiggybackResponseReceived"/> event handler.
    /// </summary>
    public class PiggybackResponseReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new <see cref="PiggybackResponseReceivedEventArgs"/> class.
        /// </summary>
        public PiggybackResponseReceivedEventArgs()
        {
        }

        /// <summary>
        /// Constructs a new <see cref="PiggybackResponseReceivedEventArgs"/> class.
        /// </summary>
        public PiggybackResponseReceivedEventArgs(string response)
        {
            // The parameterless constructor leaves Response null, so handlers must allow for it.
            this.Response = response;
        }

        /// <summary>
        /// Reflects the response we received on the piggyback call.
        /// </summary>
        public string Response { get; private set; }
    }
}
