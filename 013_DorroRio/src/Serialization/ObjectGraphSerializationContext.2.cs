/*
 * Collects a serialized object graph in two separate buffers: a bit-packed header of per-value
 * flags and a byte body. Callers get object ids from AddObject, record a header state and body
 * bytes for each value, then call Flush or Finish. These write the header byte count as a
 * variable-length number, then the header bytes, then the body. Clear empties both buffers and the
 * id tracker for reuse, and Dispose releases the streams.
 */
using System;
using System.IO;

namespace DorroRio.Serialization
{
	public sealed class ObjectGraphSerializationContext : IDisposable
	{
		private MemoryStream _headerStream;
		private MemoryStream _bodyStream;
		private ObjectIdTracker _tracker;

		/// <summary>
		/// Each header byte fills from the most significant bit down, so the first flag lands in
		/// bit 7.
		/// </summary>
		private static readonly byte[] Masks = { 1 << 7, 1 << 6, 1 << 5, 1 << 4, 1 << 3, 1 << 2, 1 << 1, 1 << 0 };

		private const int BitsInByte = 8;

		/// <summary>
		/// Holds the partial header byte; the bit offset counts its used bits (0 to 7).
		/// </summary>
		private byte _headerBuffer = 0;
		private int _headerBitOffset = 0;
		private ulong _headerBytesWritten = 0;

		private bool _alreadyDisposed;

		public ObjectGraphSerializationContext()
		{
			_bodyStream = new MemoryStream();
			_headerStream = new MemoryStream();
			_tracker = new ObjectIdTracker();
		}

		public MemoryStream BodyStream
		{
			get { return _bodyStream; }
		}

		public uint AddObject(object obj, out bool firstTime)
		{
			if (_alreadyDisposed)
				throw new ObjectDisposedException("Cannot use a disposed ObjectGraphSerializationContext.", innerException: null);
			return _tracker.AssociateObjectWithNextId(obj, out firstTime);
		}

		public void WriteHeader(HeaderState header)
		{
			if (_alreadyDisposed)
				throw new ObjectDisposedException("Cannot use a disposed ObjectGraphSerializationContext.", innerException: null);
			// States form a prefix code (1, 0, 01, 001, 000), so Default costs one bit and
			// PreviouslySerialized three; unlisted values write nothing.
			switch (header)
			{
				case HeaderState.Default:
					WriteHeader(true);
					break;
				case HeaderState.NonDefaultLeaf:
					WriteHeader(false);
					break;
				case HeaderState.ValueTypeIsVariableType:
					WriteHeader(false);
					WriteHeader(true);
					break;
				case HeaderState.ValueTypeAssignableToVariableType:
					WriteHeader(false);
					WriteHeader(false);
					WriteHeader(true);
					break;
				case HeaderState.PreviouslySerialized:
					WriteHeader(false);
					WriteHeader(false);
					WriteHeader(false);
					break;
			}
		}

		public void WriteBody(byte[] value)
		{
			if (_alreadyDisposed)
				throw new ObjectDisposedException("Cannot use a disposed ObjectGraphSerializationContext.", innerException: null);
			_bodyStream.Write(value, 0, value.Length);
		}

		private void WriteHeader(bool bit)
		{
			if (bit)
				_headerBuffer |= Masks[_headerBitOffset];
			_headerBitOffset++;
			// After the eighth bit the byte goes to the header stream and the offset restarts at
			// zero.
			if (_headerBitOffset == BitsInByte)
				FlushHeaderBuffer();
		}

		private void FlushHeaderBuffer()
		{
			// With no pending bits nothing is written, so repeated flushes add no empty bytes.
			if (_headerBitOffset == 0)
				return;
			_headerStream.WriteByte(_headerBuffer);
			_headerBytesWritten++;
			_headerBuffer = 0;
			_headerBitOffset = 0;
		}

		public void Flush(Stream destinationStream)
		{
			if (_alreadyDisposed)
				throw new ObjectDisposedException("Cannot use a disposed ObjectGraphSerializationContext.", innerException: null);
			// A partial byte is padded with zero low bits; Default then NonDefaultLeaf flushes as
			// 0b10000000.
			FlushHeaderBuffer();

			// The length prefix tells a reader where the body begins.
			NumberEncoder.WriteUnsignedVar(destinationStream, _headerBytesWritten);

			_headerStream.WriteTo(destinationStream);
			_bodyStream.WriteTo(destinationStream);
		}

		public void Finish(Stream destinationStream)
		{
			Flush(destinationStream);
			// Finish disposes after writing, so the context cannot be used afterwards.
			Dispose();
		}

		public void Clear()
		{
			_headerBytesWritten = 0;
			_headerBuffer = 0;
			_headerBitOffset = 0;
			_tracker.Clear();
			// SetLength(0) empties the streams but keeps them open for reuse.
			_headerStream.SetLength(0);
			_bodyStream.SetLength(0);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (_alreadyDisposed)
				return;
			if (disposing)
			{
				if (_headerStream != null)
				{
					_headerStream.Dispose();
					_headerStream = null;
				}
				if (_bodyStream != null)
				{
					_bodyStream.Dispose();
					_bodyStream = null;
				}
				_alreadyDisposed = true;
			}
		}
	}
}
