using System;

namespace DorroRio.Communication
{
	/// <summary>
	/// This class represents a stream command. When this command is added to a Connection, the command's
	/// response will be streamed instead of being returned wholesale (i.e., with a <see cref="CommandResponse"/> object).
	/// </summary>
	public class StreamCommand : Command
	{
		/// <summary>
		/// The handler's bool return value is passed back to the caller; false asks for the stream
		/// to stop.
		/// </summary>
		public delegate bool ChunkHandler(string chunk, bool isBegin, bool isEnd);

		private ChunkHandler _streamedResponseHandler;

		/// <summary>
		/// Initialize the block.
		/// </summary>
		/// <param name="name">Name of the command.</param>
		/// <param name="connection">ECF connection.</param>
		/// <param name="handler">Streamed response handler.</param>
		/// <exception cref="ArgumentException">
		/// The command name is invalid.
		/// </exception>
		public StreamCommand(string name, Connection connection, ChunkHandler handler)
			: base(name, connection, null)
		{
			// A null handler is accepted here and only fails with NullReferenceException when the
			// first RaiseDelegate call runs.
			_streamedResponseHandler = handler;
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="lockAcquireTimeout">Length of time for the Command to wait for locks to be acquired (in seconds).</param>
		/// <returns>True if the server returned a response; false if no response was returned.</returns>
		/// <exception cref="InvalidOperationException">
		/// The command is missing something required for execution.
		/// </exception>
		/// <exception cref="System.IO.InternalBufferOverflowException">
		/// A packet exceeds the maximum size allowed.
		/// </exception>
		/// <exception cref="EpicException">
		/// The execution failed.
		/// </exception>
		public override bool Execute(int lockAcquireTimeout)
		{
			// When there is no connection, the streaming-support check is skipped and the base
			// Execute decides what happens.
			if (Connection != null &&
				!Connection.ClientInfo.StreamSupport)
			{
				throw new InvalidOperationException("The server does not support streaming commands.");
			}
			// Streaming and a wholesale response cannot both be used. Chunks go only to the
			// handler, so setting a Response or ResponseType is rejected before anything is sent.
			if (this.Response != null ||
				this.ResponseType != null)
			{
				throw new InvalidOperationException("StreamCommand can't have a Response or ResponseType");
			}

			return base.Execute(lockAcquireTimeout);
		}

		#region Internal methods

		/// <summary>
		/// Raise begin delegate.
		/// </summary>
		/// <returns>True if query should continue, false otherwise.</returns>
		internal bool RaiseDelegateBegin()
		{
			// Begin and End calls pass an empty chunk; only RaiseDelegateData carries data.
			return _streamedResponseHandler("", true, false);
		}

		/// <summary>
		/// Raise data delegate.
		/// </summary>
		/// <param name="chunk">Response chunk.</param>
		/// <returns>True if query should continue, false otherwise.</returns>
		internal bool RaiseDelegateData(string chunk)
		{
			return _streamedResponseHandler(chunk, false, false);
		}

		/// <summary>
		/// Raise end delegate.
		/// </summary>
		/// <returns>True if query should continue, false otherwise.</returns>
		internal bool RaiseDelegateEnd()
		{
			return _streamedResponseHandler("", false, true);
		}

		#endregion
	}
}
