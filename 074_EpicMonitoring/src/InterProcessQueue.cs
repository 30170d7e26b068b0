using System;
using System.IO;
using System.Threading;
using Epic.Monitoring;

namespace Epic.Monitoring {
	/// <summary>
	/// Provides a synchronized interprocess queue for passing byte arrays and
	/// messages between processes.  When the queue is created, a full Semaphore,
	/// an empty Semaphore, and a mutex are created with the specified name suffixes
	/// and a number of bytes required by the memory mapped queue is allocated.
	/// </summary>
	/// <remarks>
	/// CAUTION: The constructor silently terminates the application if an InterProcessQueue
	/// cannot be created.  This is to reduce the amount of propagated error handling
	/// surrounding IPC (for example, so you don't have to check every status indicator
	/// EVERYWHERE to ensure the MonitoredApplication doesn't shut down or is incapable
	/// of writing status).
	/// </remarks>
	internal sealed class InterProcessQueue : IDisposable {

		/// <summary>
		/// Any failure in this constructor ends the process through LogErrorAndTerminate, so
		/// callers never receive a half-built queue.
		/// </summary>
		public InterProcessQueue(string name, int length, int maxEntrySize, bool isMasterProcess) {
			try {
				_length		= length;
				_maxEntrySize	= maxEntrySize;
				_name		= name;
				// "-empty" counts entries ready to read (starts at 0) and "-full" counts free
				// slots (starts at length). If the peer process already created these names, the
				// existing counts are kept and these initial values have no effect.
				_emptySemaphore	= new Semaphore(initialCount: 0, maxCount: length, name: name + "-empty");
				_fullSemaphore	= new Semaphore(initialCount: length, maxCount: length, name: name + "-full");
				_lock		= new Mutex(initiallyOwned: false, name: name + "-lock");
				
				// The mutex keeps map creation and header setup in step with the peer process, so
				// only one of them writes the queue header.
				if (_lock.WaitOne(10000, false)) {
					try {
						// Queue is 24 bytes (header, length, maxEntrySize, count, enqueuepos, dequeuepos) +
						//	    length x maxEntrySize (headers are 4 bytes each)
						_map		= new MemoryMap(name + "-queue", MemoryMapQueue.HeaderSize + length * maxEntrySize, isMasterProcess);
						// With the values Ipc passes (256 entries of 512 bytes) the map is 24 +
						// 256 * 512 = 131096 bytes.
						_queue	= new MemoryMapQueue(_map, length, maxEntrySize, offset: 0);
					}
					finally {
						_lock.ReleaseMutex();
					}
				} else {
					throw new ApplicationException("Unable to obtain lock");
				}
			}
			catch(Exception ex) {
				// If this call fails, we will die.  There's no reason to keep going...the entire
				// mechanism for reporting problems via InterProcessQueues isn't working.
				LogErrorAndTerminate(string.Format("Failed to construct {0} queue.  {1}", _name, ex.ToString()));
			}
		}

		/// <summary>
		/// Sends data to the queue and waits indefinitely.
		/// </summary>
		public bool Send(IpcMessage data)
		{
			return Send(data, System.Int32.MaxValue);
		}

		/// <summary>
		/// Sends data to the queue, waiting for the specified timeout period.
		/// </summary>
		/// <param name="data">The data to add to the queue.</param>
		/// <param name="timeout">The timeout period in milliseconds.</param>
		/// <returns>True if successful, false if the timeout period elapses.</returns>
		public bool Send(IpcMessage data, int timeout) {
			try {
				// Every entry fills a whole maxEntrySize slot. The MemoryStream wraps a fixed
				// buffer and cannot grow, so a message that serializes past 512 bytes throws and
				// is handled by the outer catch.
				var buffer = new byte[_maxEntrySize];
				using (MemoryStream stream = new MemoryStream(buffer)) {
					data.WriteBytes(stream);
				}

                // Prevent null reference exceptions if one of the semaphores
                // is null.
                //
                //  First case is during a host restart/shutdown, need to avoid null
                //  semaphores - Epic.Monitoring.InterProcessQueue::Send
				if ((_fullSemaphore == null) || (!_fullSemaphore.WaitOne(timeout))) {
					// The null check covers a Dispose that has already cleared the field. A
					// timed-out wait also returns false.
					return false;
				}

				// Checked again after the wait, because Dispose may have run while this thread was
				// blocked.
				if ((_fullSemaphore == null) || (_disposed == true))
						return false;

				try {
					if (_lock.WaitOne(10000, false)) {
						if ((_fullSemaphore == null) || (_disposed == true))
							return false;

						try {
							_queue.Enqueue(buffer);
						}
						finally {
							_lock.ReleaseMutex();
						}
					} else {
						throw new ApplicationException("Unable to obtain lock");
					}
				}
				catch {
					// If the write fails after a free slot was taken, the slot is handed back so
					// the free-slot count still matches the map.
					_fullSemaphore.ReleaseSemaphore();
					throw;
				}

				// The entry counts as readable only once it is fully written, so a receiver never
				// wakes to a slot that is still being filled.
				_emptySemaphore.ReleaseSemaphore();
			} catch(ThreadAbortException) {
				throw;
			} catch(Exception ex) {
				// In the master process the error is swallowed and Send still returns true; any
				// other process is terminated.
				if (!_map.IsMaster) {
					LogErrorAndTerminate(string.Format("Failed to write to {0} queue.  {1}", _name, ex.ToString()));
				}
			}

			return true;
		}

		/// <summary>
		/// Receives an IpcMessage from the queue, waiting indefinitely.
		/// </summary>
		/// <returns>An IpcMessage instance if a message is available.</returns>
		public IpcMessage Receive() {
			return Receive(System.Int32.MaxValue);
		}

		/// <summary>
		/// Receives an IpcMessage from the queue or null if no messages exist or the timeout elapses.
		/// </summary>
		/// <param name="timeout">The timeout period, in milliseconds.</param>
		/// <returns>An IpcMessage if a message is available, otherwise null.</returns>
		public IpcMessage Receive(int timeout) {
			try {
				byte[] data = null;
                // Prevent null reference exceptions if semaphore
                // is null.
                //
                //  First case is during a host restart/shutdown, need to avoid null
                //  semaphores - Epic.Monitoring.InterProcessQueue::Receive
				if ((_emptySemaphore == null) || (!_emptySemaphore.WaitOne(timeout))) {
					return null;
				}

				if ((_emptySemaphore == null) || (_disposed == true))
					return null;

				try {
					if (_lock.WaitOne(10000, false)) {
						if ((_emptySemaphore == null) || (_disposed == true))
							return null;

						try {
							// Dequeue throws on an empty queue rather than returning null. The
							// wait on the readable semaphore is what guarantees an entry is there.
							data = _queue.Dequeue();
							if (data == null)
								return null;
						}
						finally {
							_lock.ReleaseMutex();
						}
					} else {
						throw new ApplicationException("Unable to obtain lock");
					}
				}
				catch {
					// Puts back the readable count taken above, so the entry is not lost from the
					// count when the read fails.
					_emptySemaphore.ReleaseSemaphore();
					throw;
				}

				// The slot is freed for senders only after its bytes have been copied out of the
				// map.
				_fullSemaphore.ReleaseSemaphore();

				using (MemoryStream stream = new MemoryStream(data))
					return IpcMessage.FromBytes(stream);
			} catch (ThreadAbortException) {
				throw;
			} catch (Exception ex) {
				// As in Send, a failure in the master process is swallowed and the method returns
				// null.
				if (!_map.IsMaster)
					LogErrorAndTerminate(string.Format("Failed to read from {0} queue.  {1}", _name, ex.ToString()));
			}

			return null;
		}

		/// <summary>Logs and error to the Application EventLog and kills the application.</summary>
		private static void LogErrorAndTerminate(string message) {
			try {
				// Each logging step swallows its own errors so the exit below always runs; writing
				// under an event source that is not registered can throw.
				System.Diagnostics.EventLog.WriteEntry("EpicInterProcessQueue", message, System.Diagnostics.EventLogEntryType.Error, 157);
			} catch {
			}
			try {
				System.Diagnostics.Trace.WriteLine(message);
			} catch {
			}
			System.Environment.Exit(1);
		}
		 
		/// <summary>Responsible for cleaning up the queue upon destruction.</summary>
		public void Dispose() {
			// Fields are cleared before any handle is closed, so Send and Receive calls already in
			// progress see null or _disposed and return.
			_disposed = true;
			Semaphore emptySemaphore = _emptySemaphore;
			Semaphore fullSemaphore = _fullSemaphore;
			_emptySemaphore = null;
			_fullSemaphore = null;

            if (_map != null)
                _map.Dispose();

            if (emptySemaphore != null) { // clear up anyone waiting on the queue first
				// Adding one count can wake a Receive blocked on this semaphore. That call then
				// finds the field null and returns null instead of waiting on a closed handle.
				WaitHandle.SignalAndWait(emptySemaphore, emptySemaphore, 0, false);
				emptySemaphore.Close();
			}

			if (fullSemaphore != null)
				fullSemaphore.Close();

			if (_lock != null)
                _lock.Close();
 		}		
		
		// Private fields.
		private bool		_disposed;
		private int			_length;
		private int			_maxEntrySize;
		private string		_name;
		private Semaphore   _emptySemaphore;
		private Semaphore   _fullSemaphore;
		private Mutex		_lock;
		private MemoryMap	_map;
		private MemoryMapQueue		_queue;
	}
}
