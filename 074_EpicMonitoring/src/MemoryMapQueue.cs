using System;
using System.Collections.Generic;
using System.IO;

namespace Epic.Monitoring {
	/// <summary>
	/// Provides a FIFO queue implemented using a memory mapped file.  This object uses an existing
	/// MemoryMap instance to store the queue.  As of right now, both the enqueue and dequeue methods
	/// assume that all operations (sequential and simultaneous) are synchornized externally.
	/// </summary>
	sealed class MemoryMapQueue {
		// Creates a memory mapped queue using the provided memory map, the queue length (in entries),
		// and the max size of each entry.
		public MemoryMapQueue(MemoryMap map, int length, int maxEntrySize, int offset) {
			_map		= map;
			_headerOffset	= offset;
			// Slot i begins at offset + 24 + i * maxEntrySize. For 512-byte entries at offset 0,
			// slot 3 begins at byte 1560.
			_entryOffset	= _headerOffset + HeaderSize;
			_length		= length;
			_maxEntrySize	= maxEntrySize;

			if (!_map.Writeable)
				throw new ApplicationException("Map is readonly");

			// The map must hold the header plus every slot, e.g. 24 + 256 * 512 = 131096 bytes.
			if (_length * _maxEntrySize + HeaderSize > _map.Length)
				throw new ApplicationException("Map does not have enough space for the queue");

			// A fresh zero-filled map reads status 0. A later opener sees 1 and only checks that
			// the sizes match.
			int queueStatus = _map.ReadInt32(_headerOffset);
			if (queueStatus == (int)QueueStatus.Initialized) {
				int queueLength;
				int maxQueueEntrySize;

				// Queue is already initialized, just make sure our length and entry sizes match
				queueLength		= _map.ReadInt32(_headerOffset + 4);
				maxQueueEntrySize = _map.ReadInt32(_headerOffset + 8);
				if ((_length != queueLength) || (_maxEntrySize != maxQueueEntrySize))
					throw new ApplicationException("Queue already exists with different length or entry size");

			} else {
				// Queue isn't initialized, so write defaults to all of our header info.
				_map.WriteInt32(_length, _headerOffset + 4);
				_map.WriteInt32(_maxEntrySize, _headerOffset + 8);
				_map.WriteInt32(0, _headerOffset + 12);
				_map.WriteInt32(0, _headerOffset + 16);
				_map.WriteInt32(0, _headerOffset + 20);
				// The status is written after the other header fields, so Initialized is never
				// visible alongside incomplete fields.
				_map.WriteInt32((int)QueueStatus.Initialized, _headerOffset);
			}
		}

		// Props
		public int MaxEntrySize { get { return _maxEntrySize; } }
		public int Length	    { get { return _length; } }
		public int Offset 	    { get { return _headerOffset; } }


		/// <summary>
		/// Adds the provided buffer to the queue and increments the currently enqueued count.
		/// </summary>
		/// <param name="data">A block of bytes to store in the FIFO queue.  Should have
		/// a length equal to the maxEntrySize given during queue creation.</param>
		/// <remarks>
		/// All synchronization (i.e. avoiding deadlocks and dirty reads/writes) is the responsibility
		/// of the calling object.
		/// </remarks>
		public void Enqueue(byte[] data) {
			// Shorter data leaves the rest of the slot holding bytes from earlier entries.
			if (data.Length > _maxEntrySize)
				throw new ApplicationException("Data is larger than maximum allowed entry size");

			int count = Count;			
			if (count == Length)
				throw new ApplicationException("Queue is full");

			int position = EnqueuePosition;
			int bytepos = (_entryOffset + (position * _maxEntrySize));
			
			_map.Write(data, data.Length, bytepos);

			// The position wraps around the ring: with length 256, position 255 advances to 0.
			EnqueuePosition = (position + 1) % _length;
			Count = count + 1;
		}

		/// <summary>
		/// Removes a byte [] stored in a previous Enqueue call, decrements the queued
		/// count, and returns the byte array.
		/// </summary>
		/// <remarks>
		/// All synchronization (i.e. avoiding deadlocks and dirty reads/writes) is the responsibility
		/// of the calling object.
		/// </remarks>
		public byte[] Dequeue() {
			int count = Count;
			if (count == 0)
				throw new ApplicationException("Queue is empty");

			int position = DequeuePosition;
			int bytepos = (_entryOffset + (position * _maxEntrySize));
			// Always returns the full slot, including bytes beyond the message itself.
			byte[] buffer = new byte[_maxEntrySize];
			_map.Read(buffer, buffer.Length, bytepos);

			DequeuePosition = (position + 1) % _length;
			Count = count - 1;
			return buffer;
		}

		// Private types
		enum QueueStatus {
			Uninitialized = 0,
			Initialized = 1
		}

		// Constants
		public const int HeaderSize = 24;

		// Private fields
		private int							_headerOffset;	// File position (int used to mimic FileStream.Position)
		private int							_entryOffset;	// Positions at which to seek in 'Enqueue'
		private int							_length;
		private int							_maxEntrySize;
		private MemoryMap					_map;

		// The queue header holds the following int32 fields before any queue data:
		// status (0), length (4), max entry length (8), count (12),
		// enqueue position (16) and dequeue position (20).

		private int Count
		{
            get { return _map.ReadInt32(_headerOffset + 12); }
            set { _map.WriteInt32(value, _headerOffset + 12); }
		}

		private int EnqueuePosition
		{
            get { return _map.ReadInt32(_headerOffset + 16); }
            set { _map.WriteInt32(value, _headerOffset + 16); }
		}

		private int DequeuePosition
		{
            get { return _map.ReadInt32(_headerOffset + 20); }
            set { _map.WriteInt32(value, _headerOffset + 20); }
		}
	}

}
