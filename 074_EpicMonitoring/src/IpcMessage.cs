/*
 * Converts one key/value pair to and from the byte layout carried in each InterProcessQueue entry.
 * The constructor picks a type tag from the value's runtime type, WriteBytes writes key length,
 * UTF-8 key, tag and payload, and FromBytes reads the same layout back into a new message. Only
 * bool, DateTime, Int64 and TimeSpan values can travel, and both directions throw on input they
 * cannot handle.
 */
using System;
using System.IO;
using System.Text;
using Epic.Monitoring;

namespace Epic.Monitoring {
    /// <summary>For internal use by Service Host.</summary>
    sealed class IpcMessage
    {
        /// <summary>
        /// Numbering starts at 1, so a ValueType left at its default of 0 is not a defined member
        /// and marks an unsupported value.
        /// </summary>
        private enum IpcValueType : byte // Types of value that may be transmitted via Ipc
        {
            Int64 = 1,
            Timespan,
            DateTime,
            Boolean
        }

        private string _index;
        private object _value;
		private IpcValueType ValueType {set; get;}

        public string Index { get { return _index; } }
        public object Value { get { return _value; } }

        public IpcMessage(string index, object value) {
            _index = index;
            _value = value;

			// Any other type, such as an int or a string, leaves ValueType at 0, and WriteBytes
			// then throws.
			if (value is bool)
				ValueType = IpcValueType.Boolean;
			else if (value is System.DateTime)
				ValueType = IpcValueType.DateTime;
			else if (value is Int64)
				ValueType = IpcValueType.Int64;
			else if (value is System.TimeSpan)
				ValueType = IpcValueType.Timespan;
		}

        internal void WriteBytes(Stream stream) {
            if (stream == null)
                return;

			if (string.IsNullOrEmpty(Index) || Value == null)
			{
				throw new InvalidOperationException(string.Format("Unable to convert to bytes, {{ Index: {0}, Value: {1} }}", Index, Value));
			}
			
			if (!Enum.IsDefined(typeof(IpcValueType), ValueType))
			{
				throw new InvalidOperationException(string.Format("Unable to process {{ Index: {0}, ValueType: {1}, Value: {2} }}, unexpected Type", Index, (byte)ValueType, Value));
			}
			
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				byte[] keyBytes = Encoding.UTF8.GetBytes(Index);
		
				// The entry is one length byte, the key, one tag byte, then the payload. For
				// example, the key "ApplicationLastActive" with an Int64 value takes 1 + 21 + 1 +
				// 8 = 31 bytes.
				writer.Write((byte)keyBytes.Length);
				writer.Write(keyBytes);
				writer.Write((byte)ValueType);
		
				switch (ValueType)
				{
					case IpcValueType.Boolean:
						bool boolValue = (bool)Value;
			            // True is written as 1 and false as 2; FromBytes rejects any other byte,
			            // including 0.
			            writer.Write((byte)(boolValue ? 1 : 2));
						break;
                    case IpcValueType.DateTime:
                        DateTime datetimeValue = (DateTime)Value;
						// Only Ticks is written, so the DateTime's Kind is lost, and FromBytes
						// rebuilds it with Unspecified kind.
						Int64 dateTicks = datetimeValue.Ticks;
			            writer.Write(dateTicks);
						break;
                    case IpcValueType.Int64:
						Int64 int64Value = (Int64)Value;
			            writer.Write(int64Value);
						break;
                    case IpcValueType.Timespan:
                        TimeSpan timeSpanValue = (TimeSpan)Value;
						Int64 spanTicks = timeSpanValue.Ticks;
			            writer.Write(spanTicks);
						break;
					default:
						break;
				}
			}
        }

        internal static IpcMessage FromBytes(Stream stream) {
            if (stream == null)
                return null;

			string Index = "";
			IpcValueType ValueType = 0;
			object Value = null;
		
			using (BinaryReader reader = new BinaryReader(stream))
			{
				// The stream holds a whole fixed-size queue entry, so any bytes after the payload
				// are never read.
				int indexLength = reader.ReadByte();
				
				// A zero-filled entry stops here, because its first byte reads as a key length of
				// 0.
				if (indexLength == 0)
				{
					throw new InvalidOperationException("Unable to process Index of 0");
				}
				
				byte[] indexBytes = reader.ReadBytes(indexLength);
				Index = Encoding.UTF8.GetString(indexBytes);
				ValueType = (IpcValueType)reader.ReadByte();
				
				if (!Enum.IsDefined(typeof(IpcValueType), ValueType))
				{
					throw new InvalidOperationException(string.Format("Unable to process {{ Index: {0}, ValueType: {1} }}, unexpected Type", Index, (byte)ValueType));
				}
				
				switch (ValueType)
				{
					case IpcValueType.Boolean:
						byte boolByteValue = reader.ReadByte();
						switch (boolByteValue)
						{
							case 1:
								Value = true;
								break;
							case 2:
								Value = false;
								break;
							default:
								throw new InvalidOperationException(string.Format("Unable to process {{ Index: {0}, ValueType: {1}, Value: {2} }}, unexpected Value", Index, (byte)ValueType, boolByteValue));
						}
						break;
					case IpcValueType.DateTime:
						Value = new DateTime(reader.ReadInt64());
						break;
					case IpcValueType.Int64:
						Value = reader.ReadInt64();
						break;
					case IpcValueType.Timespan:
						Value = new TimeSpan(reader.ReadInt64());
						break;
					default:
						return null;
				}
			}
			
			return new IpcMessage(Index, Value);
        }
    }
}
