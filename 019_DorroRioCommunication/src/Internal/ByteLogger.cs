using System;
using System.IO;
using System.Linq;
using System.Text;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// A helper class for our network stream diagnostics. This class will log
    /// all of what is being read from and written to the stream that it's diagnosing.
    /// </summary>
    internal sealed class ByteLogger : IDisposable
    {
        /// <summary>
        /// Owned by this instance: Dispose closes it, including a stream the caller passed in.
        /// </summary>
        private readonly Stream _stream;
        private readonly Encoding _encoding;
        private bool _disposed;

        /// <summary>
        /// Constructs a <see cref="ByteLogger"/> that starts logging at the
        /// beginning of the specified file path.
        /// </summary>
        /// <param name="loggingDirectory">The absolute path to where the trace files should be stored.</param>
        /// <param name="loggingFileNamePrefix">The name to uniquely identify the calling thread.</param>
        /// <param name="encoding">The encoding that will be used to write to the log file.</param>
        internal ByteLogger(string loggingDirectory, string loggingFileNamePrefix, Encoding encoding)
        {
            string fileName = Path.Combine(loggingDirectory,
                getRandomTraceFileName(loggingFileNamePrefix));

            // CreateNew throws an IOException if the file already exists, so an existing trace is
            // never appended to or overwritten. The timestamp and random part of the name make a
            // clash unlikely.
            _stream = new FileStream(fileName, FileMode.CreateNew);
            _encoding = encoding;
        }

        /// <summary>
        /// Constructs a <see cref="ByteLogger"/> that logs all diagnostics
        /// to the specified file path.
        /// </summary>
        /// <param name="stream">The absolute path to where logging is implicitly enabled for this instance.</param>
        /// <param name="encoding">The encoding that will be used to write to the log file.</param>
        internal ByteLogger(Stream stream, Encoding encoding)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            _stream = stream;
            _encoding = encoding;
        }

        /// <summary>
        /// Forms a random file name based on the prefix desired by the caller.
        /// </summary>
        /// <param name="fileNamePrefix">A fixed string to identify with the caller who created the file.</param>
        /// <returns>A random file name string.</returns>
        private static string getRandomTraceFileName(string fileNamePrefix)
        {
            // Yields the prefix, a 17-digit UTC timestamp down to milliseconds, and the 11
            // characters of the random name with its dot removed, ending in ".trc".
            return String.Format("{0}-{1}-{2}.trc",
                fileNamePrefix,
                DateTime.Now.ToUniversalTime().ToString("yyyyMMddHHmmssfff"),
                Path.GetRandomFileName().Replace(".", ""));
        }

        private Encoding Encoding
        {
            get { return _encoding; }
        }

        internal void LogRead(byte[] buffer, int offset, int length)
        {
            // The header uses local time. The tick count orders entries more finely than the
            // printed time does.
            LogString("Read - "
                + DateTime.Now
                + " ("
                + DateTime.Now.Ticks
                + ") - "
                + length
                + " bytes read"
                + "\r\n\r\n");

            // This was failing w/ 3.13.2.2 as a result of our crypto handling,
            // although it's possible that bug has been resolved and we may no longer need this. However, there could
            // be other places where hyphens are handled incorrectly so not sure we want to get rid of this.
            string str = Encoding.GetString(buffer); // turn read bytes into string, including nulls
            byte[] newEncodingBuffer = Encoding.GetBytes(str); // Recode the string as bytes that #13 can handle.
            LogString(FormatBytesForWrite(newEncodingBuffer, offset, length));
        }

        internal void LogWrite(byte[] buffer, int offset, int length)
        {
            LogString("Send - "
                + DateTime.Now
                + " ("
                + DateTime.Now.Ticks
                + ") - "
                + length + " bytes sent"
                + "\r\n\r\n");
            LogString(FormatBytesForWrite(buffer, offset, length));
        }

        internal void LogString(string value)
        {
            // Checked before every write, so calls after Close or Dispose throw instead of writing
            // to a closed stream.
            if (_disposed)
            {
                throw new ObjectDisposedException("DorroRio.Communication.Internal.ByteLogger");
            }
            byte[] bytes = Encoding.GetBytes(value);
            _stream.Write(bytes, 0, bytes.Length);
            // Each entry is flushed at once, so written entries reach the file even if the logger
            // is never disposed.
            _stream.Flush();
        }

        /// <summary>
        /// Hex dump, 16 bytes per line: a tab, the printable characters padded to 18 columns, then
        /// each byte as two hex digits and a space. For example, bytes 41 0A give "A." followed by
        /// "41 0A ". An empty range yields only the closing line break.
        /// </summary>
        private string FormatBytesForWrite(byte[] buffer, int offset, int length)
        {
            var logString = new StringBuilder();
            int k = offset;
            while (k < offset + length)
            {
                StringBuilder line1 = new StringBuilder();
                StringBuilder line2 = new StringBuilder();
                for (int j = 0; j < 16; j++)
                {
                    if (k >= offset + length)
                    {
                        break;
                    }

                    // Control bytes print as "." so they cannot break the line layout. Other bytes
                    // are decoded one at a time, so a multi-byte character is never decoded as a
                    // unit.
                    line1.Append(char.IsControl((char)buffer[k])
                        ? "."
                        : Encoding.GetString(buffer, k, 1));
                    // PadLeft keeps values below 0x10 at two digits, e.g. 10 becomes "0A".
                    line2.Append(((int)buffer[k]).ToString("X").PadLeft(2, '0')).Append(" ");
                    k += 1;
                }
                logString.Append("\t").Append(line1.ToString().PadRight(18, ' ')).Append(line2.ToString()).Append("\r\n");
            }
            return logString.ToString() + "\r\n";
        }

        internal void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Only the first Close or Dispose does anything; later calls return at once.
            if (!_disposed)
            {
                if (disposing && _stream != null)
                {
                    _stream.Close();
                }
                _disposed = true;
            }
        }
    }
}
