using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Provides data for the PiggybackTimerElapsed event.
    /// </summary>
    public class PiggybackResponseReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The parameterless constructor leaves Response null.
        /// </summary>
        public PiggybackResponseReceivedEventArgs()
        { }
        /// <summary>
        /// Creates an instance of the PiggybackResponseReceivedEventArgs class.
        /// </summary>
        /// <param name="response">The piggyback response string</param>
        public PiggybackResponseReceivedEventArgs(string response)
        {
            // The response is stored as given and cannot change after construction.
            Response = response;
        }

        /// <summary>
        /// Gets the piggyback response string
        /// </summary>
        public string Response
        {
            get;
            private set;
        }
    }
}
