using System;

namespace DorroRio.Communication
{
    //StreamCommand - a Command whose response is streamed back and handed to a chunk handler piece by piece
    public class StreamCommand : Command
    {
        /// <summary>
        /// Begin and end calls pass an empty chunk, so go by the flags, not the text. Data calls
        /// pass both flags false.
        /// </summary>
        public delegate bool ChunkHandler(string chunk, bool isBegin, bool isEnd);

        readonly ChunkHandler _streamedResponseHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamCommand"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="handler">The streamed response handler.</param>
        public StreamCommand(string name, Connection connection, ChunkHandler handler) : base(name, connection, null)
        {
            // Not checked for null. A null handler fails at the first Raise call.
            _streamedResponseHandler = handler;
        }

        public override bool Execute(int lockAcquireTimeout)
        {
            // A null Connection skips this check.
            if (Connection != null && !Connection.ClientInfo.StreamSupport)
            {
                throw new InvalidOperationException("The server does not support streaming commands.");
            }

            // The reply is delivered only through the chunk handler, so Response or ResponseType
            // would never be filled.
            if (Response != null || ResponseType != null)
            {
                throw new InvalidOperationException("StreamCommand can't have a Response or ResponseType");
            }

            return base.Execute(lockAcquireTimeout);
        }

        internal bool RaiseDelegateBegin()
        {
            return _streamedResponseHandler("", true, false);
        }

        internal bool RaiseDelegateData(string chunk)
        {
            return _streamedResponseHandler(chunk, false, false);
        }

        internal bool RaiseDelegateEnd()
        {
            return _streamedResponseHandler("", false, true);
        }
    }
}
