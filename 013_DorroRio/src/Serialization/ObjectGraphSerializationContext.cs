/*
 * Builds a serialized object graph in two parts: a bit-packed header with one state code per
 * value, and a body stream with the value bytes. An identity tracker hands out object ids along
 * the way. Header bits fill each byte from its most significant bit down, so the reader, whose
 * mask starts at 128 and shifts right, sees them in write order. Callers write headers and body
 * while walking the graph, then call Flush or Finish. The output is a varint header length, then
 * the header bytes, then the body.
 */
using System;
using System.IO;

namespace DorroRio.Serialization
{
    public sealed class ObjectGraphSerializationContext : IDisposable
    {
        private byte[] _headerBytes;
        private MemoryStream _bodyStream;
        private ObjectIdTracker _tracker;

        private const int BitsInByte = 8;

        /// <summary>
        /// Byte being assembled. Only WriteDefaultHeader sets bits; the other codes just advance
        /// the offset, leaving their zero bits as they are.
        /// </summary>
        private int _headerBuffer;
        /// <summary>
        /// Bits already used in _headerBuffer, 0 to 7 between writes.
        /// </summary>
        private int _headerBitOffset;
        private int _headerBytesWritten;

        public ObjectGraphSerializationContext()
        {
            _bodyStream = new MemoryStream();
            _headerBytes = new byte[16];
            _tracker = new ObjectIdTracker();
        }

        public MemoryStream BodyStream
        {
            get { return _bodyStream; }
        }

        public uint AddObject(object obj, out bool firstTime)
        {
            return _tracker.AssociateObjectWithNextId(obj, out firstTime);
        }

        /// <summary>
        /// Checks whether an object has already been serialized.
        /// </summary>
        /// <param name="obj"> The object to check if it has already been serialized. </param>
        /// <returns> True if the object has already been serialized, otherwise False. </returns>
        public bool HasObject(object obj)
        {
            return _tracker.HasObject(obj);
        }

        /// <summary>
        /// Codes by state are: Default 1, NonDefaultLeaf 0, ValueTypeIsVariableType 01,
        /// ValueTypeAssignableToVariableType 001, PreviouslySerialized 000. These match the
        /// reader's bit-by-bit tests. NonDefaultLeaf and PreviouslySerialized differ only in
        /// length, so the reader must know whether it expects a leaf. Unknown values write nothing.
        /// </summary>
        public void WriteHeader(HeaderState header)
        {
            switch (header)
            {
                case HeaderState.Default:
                    WriteDefaultHeader();
                    break;

                case HeaderState.NonDefaultLeaf:
                    WriteNonDefaultLeafHeader();
                    break;

                case HeaderState.ValueTypeIsVariableType:
                    WriteValueTypeIsVariableTypeHeader();
                    break;

                case HeaderState.ValueTypeAssignableToVariableType:
                    WriteValueTypeAssignableToVariableTypeHeader();
                    break;

                case HeaderState.PreviouslySerialized:
                    WritePreviouslySerializedHeader();
                    break;
            }
        }

        public void WriteDefaultHeader()
        {
            // Offset 0 sets the bit worth 128, and offset 7 sets the bit worth 1.
            var value = 1 << (BitsInByte - 1 - _headerBitOffset);
            _headerBuffer |= value;

            _headerBitOffset++;
            if (_headerBitOffset >= BitsInByte)
            {
                _headerBitOffset = 0;
                FlushHeaderBuffer();
            }
        }

        public void WriteNonDefaultLeafHeader()
        {
            _headerBitOffset++;
            if (_headerBitOffset >= BitsInByte)
            {
                _headerBitOffset = 0;
                FlushHeaderBuffer();
            }
        }

        public void WriteValueTypeIsVariableTypeHeader()
        {
            _headerBitOffset++;
            if (_headerBitOffset >= BitsInByte)
            {
                _headerBitOffset = 0;
                FlushHeaderBuffer();
            }

            WriteDefaultHeader();
        }

        public void WriteValueTypeAssignableToVariableTypeHeader()
        {
            // Skipping two zero bits can cross a byte boundary. From offset 7, the sum 9 flushes
            // the byte and leaves offset 1, with the new byte's first bit already counted as 0.
            _headerBitOffset += 2;
            if (_headerBitOffset >= BitsInByte)
            {
                _headerBitOffset -= BitsInByte;
                FlushHeaderBuffer();
            }

            WriteDefaultHeader();
        }

        public void WritePreviouslySerializedHeader()
        {
            // Same carry for three zero bits: from offset 6, the sum 9 flushes and leaves offset
            // 1.
            _headerBitOffset += 3;
            if (_headerBitOffset >= BitsInByte)
            {
                _headerBitOffset -= BitsInByte;
                FlushHeaderBuffer();
            }
        }

        public void WriteBody(byte[] value)
        {
            _bodyStream.Write(value, 0, value.Length);
        }

        private void FlushHeaderBuffer()
        {
            // if we've filled up the header, resize it
            if (_headerBytes.Length == _headerBytesWritten)
            {
                // Capacity doubles from 16 to 32 to 64, so growth is amortized.
                Array.Resize(ref _headerBytes, _headerBytesWritten * 2);
            }

            _headerBytes[_headerBytesWritten] = (byte)_headerBuffer;
            ++_headerBytesWritten;

            _headerBuffer = 0;
        }

        public void Flush(Stream destinationStream)
        {
            // finish up the header; basically we want to roll over if theres anything currently being encoded
            // this works since we pad out the end with 0s, which trigger the packing behavior above
            if(_headerBitOffset != 0)
            {
                // A partial final byte is written with its unused low bits left at 0 as padding.
                FlushHeaderBuffer();
            }

            // The header length precedes the header bytes so the reader can size its buffer; a
            // length of 200, for example, is written as 0xC8 0x01.
            NumberEncoder.WriteUnsignedVar(destinationStream, _headerBytesWritten);
            
            // Then dump the header into the stream          
            destinationStream.Write(_headerBytes, 0, _headerBytesWritten);

            // and the body stream into the stream
            _bodyStream.WriteTo(destinationStream);
        }

        /// <summary>
        /// Disposes after writing, so this instance cannot write another graph.
        /// </summary>
        public void Finish(Stream destinationStream)
        {
            Flush(destinationStream);
            Dispose();
        }

        public void Clear()
        {
            _tracker.Clear();
            // Only the written prefix needs zeroing, because every byte beyond it is still 0 from
            // allocation or resizing.
            Array.Clear(_headerBytes, 0, _headerBytesWritten);
            _bodyStream.SetLength(0);
            _headerBytesWritten = 0;
            _headerBuffer = 0;
            _headerBitOffset = 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _headerBytes = null;
                _tracker = null;
                if (_bodyStream != null)
                {
                    _bodyStream.Dispose();
                    _bodyStream = null;
                }

                _headerBitOffset = BitsInByte;
            }
        }
    }
}
