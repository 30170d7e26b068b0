using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Command whose reply arrives as a series of string chunks passed to a ChunkHandler instead of
    /// being deserialized into a Response.
    /// </summary>
    public class StreamCommand : Command
    {
        // Callback method for chunks of data sent from server
        public delegate Boolean ChunkHandler(
            string chunk,     // data coming from server
            Boolean isBegin,  // is first message from server
            Boolean isEnd     // is end message from server
        );

        private ChunkHandler _streamedResponseHandler;

        public StreamCommand(
            string name,
            Connection connection,
            ChunkHandler handler)
            : base(name, connection, null)
        {
            // The handler is stored as given. A null handler only fails when a RaiseDelegate
            // method is called.
            _streamedResponseHandler = handler;
        }

        public override Boolean Execute(Int32 lockAcquireTimeout)
        {
            // Check for streaming support in server
            if ((Connection != null) && (!Connection.ClientInfo.StreamSupport))
            {
                // A null Connection skips this check and leaves the outcome to base.Execute.
                throw new System.InvalidOperationException("The server does not support streaming commands.");
            }

            // Response is ignored for streaming commands
            if ((Response != null) || (ResponseType != null))
            {
                // Streamed data goes only to the chunk handler, so any configured Response or
                // ResponseType is rejected before execution.
                throw new System.InvalidOperationException("StreamCommand can't have a Response or ResponseType");
            }

            // Execute command
            return base.Execute(lockAcquireTimeout);
        }

        internal Boolean RaiseDelegateBegin()
        {
            // The begin and end signals carry an empty chunk. The handler's return value is passed
            // back to the caller unchanged.
            return _streamedResponseHandler("", true, false);
        }

        internal Boolean RaiseDelegateData(string chunk)
        {
            return _streamedResponseHandler(chunk, false, false);
        }

        internal Boolean RaiseDelegateEnd()
        {
            return _streamedResponseHandler("", false, true);
        }
    }
}
