using System;
using System.Collections;
using System.Threading;

namespace Epic.Monitoring {
	/// <summary>
	/// The server is the master side and creates the memory maps; the client opens maps the server
	/// has already created.
	/// </summary>
	public enum IpcMode {
		Server	= 0,
		Client	= 1
	}

	/// <summary>For internal use by Service Host.</summary>
	public class Ipc : IDisposable {
		/// <summary>Creates a new IPC instance with the specified unique name and mode.</summary>
		public Ipc(string name, IpcMode mode) {
			_name = name;
			_mode = mode;

			// We'll use a naming convention for the queue names based on the
			// server or client mode.
			string receiveQueueSuffix, sendQueueSuffix;
            switch (mode)
            {
                case IpcMode.Server:
					// Each side receives on the queue the other side sends to, so the names are
					// mirrored. Both sides must pass the same name.
					receiveQueueSuffix = "ipc-" + name + "-server";
					sendQueueSuffix	= "ipc-" + name + "-client";
					break;
				default:
					receiveQueueSuffix = "ipc-" + name + "-client";
					sendQueueSuffix	= "ipc-" + name + "-server";
					break;
			}

			// Creates the queues, physical map file and sync objects.
			_receiveQueue		= new InterProcessQueue(receiveQueueSuffix, 256, 512, (mode == IpcMode.Server));
			// Both queues hold 256 entries of 512 bytes. A failure to build either one terminates
			// the process.
			_sendQueue			= new InterProcessQueue(sendQueueSuffix, 256, 512, (mode == IpcMode.Server));

			// Briefly read the queue looking for anything that was there at startup.
			// We'll use a thread waiting on the queue for any updates while we run.
			ProcessMessages(true);
			// The synchronous drain above loads values that were queued before startup, so the
			// first reads of the indexer see them before the background reader begins.
			_receiveThread = new Thread(ProcessMessages);
			// Marked as background so this reader thread does not keep the process alive at exit.
			_receiveThread.IsBackground	= true;

			_receiveThread.Start();
		}

		/// <summary>Gets or sets values associated with the given index.</summary>
		public object this[string index]
		{
			get
			{
				// A key that has not been received yet reads as null (Hashtable behaviour).
				_lock.AcquireReaderLock(Timeout.Infinite);
				try
				{ return _table[index]; }
				finally
				{ _lock.ReleaseReaderLock(); }
			}
			set
			{
				_lock.AcquireWriterLock(Timeout.Infinite);
				try
				{
					_table[index] = value;
				}
				finally
				{ _lock.ReleaseWriterLock(); }

				// Send the updated key/value to the queue, will block until
				// there is space available.
				IpcMessage message = new IpcMessage(index, value);
				// Sent outside the writer lock so a full queue does not hold up readers. If the
				// queue stays full for 10 s, the value is kept locally but never delivered.
				_sendQueue.Send(message, Ipc.QueueTimeout);
			}
		}

		/// <summary>Disposes of the send and receive queues.</summary>
		public void Dispose() {
            InterProcessQueue tempQueue = _receiveQueue;
            _receiveQueue = null;
            if (tempQueue != null)
				tempQueue.Dispose();

			tempQueue = _sendQueue;
			_sendQueue = null;
			if (tempQueue != null)
				tempQueue.Dispose();
        }
		
		// This is executed in the background thread that reads from the receive queue.
		private void ProcessMessages() {
			ProcessMessages(false);
		}

		private void ProcessMessages(bool quitOnEmpty)
		{
			int receiveTimeout;
			if (quitOnEmpty)
				receiveTimeout = 0;
			else
				receiveTimeout = Ipc.QueueTimeout;

			// The loop ends once Dispose clears _receiveQueue. With the 10 s receive timeout, the
			// thread notices within about that long.
			while (_receiveQueue != null)
			{
				IpcMessage request = null;
				request = _receiveQueue.Receive(receiveTimeout);
				if (request == null)
				{
					// Nothing left in the queue; stop if we are only draining startup messages.
					if (quitOnEmpty)
						break;
				}
				else
				{
					_lock.AcquireWriterLock(Timeout.Infinite);
					try
					{
                        _table[request.Index] = request.Value;
					}
					finally
					{
						_lock.ReleaseWriterLock();
					}
				}
			}
		}

		private string		_name;
		private IpcMode		_mode;
		private InterProcessQueue	_sendQueue;
		private InterProcessQueue	_receiveQueue;

		/// <summary>
		/// 10 seconds, used both for sends and for each background receive wait.
		/// </summary>
		private const int	QueueTimeout	 = 10000;
		private Hashtable	_table			 = new Hashtable();
		private ReaderWriterLock _lock		 = new ReaderWriterLock();
		private Thread		_receiveThread;
	}
}
