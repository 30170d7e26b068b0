/*
 * Packs a file into a deployment package and restores it. Encrypt writes a text header between two
 * delimiter lines, then four bytes of a random key, the transformed content and four more key
 * bytes. Decrypt finds the second delimiter, rebuilds a seven-byte key from both key halves and
 * reverses the transform over the bytes between them, while GetHeader reads back only the header
 * text, line by line. Encrypt and Decrypt share TransformData, which walks the content in
 * 1024-byte blocks and adds or subtracts, modulo 256, a per-byte product of four keys picked by
 * position. All three public methods catch every exception and report it as an empty string or
 * false.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Epic.Release.Data;

namespace Epic.Release.Deployment.Package.Cryptography
{
    /// <summary>
    /// Provides a way to encrypt and decrypt deployment packages.
    /// </summary>
    public static class NotReallyCryptoCryptoProvider
    {
        /// <summary>
        /// Common shape of EncryptByte and DecryptByte, so TransformData can run in either
        /// direction; the keys are folded into one product byte.
        /// </summary>
        private delegate byte TransformByte(byte input, params byte[] keys);

        /// <summary>
        /// Eight random bytes are stored as two four-byte halves around the content, and the first
        /// seven (TrueKeySize) drive the transform; Decrypt rebuilds those seven from the leading
        /// four plus three (SecondTrueKeySize) of the trailing four.
        /// </summary>
        private const int DynamicKeySize = 8;
        private const int TrueKeySize = 7;

        private const int DynamicKeyHalfSize = 4;
        private const int SecondTrueKeySize = 3;

        /// <summary>
        /// GetHeader compares whole lines against HeaderLine; HeaderDelimiter is the same text plus
        /// CRLF, as Encrypt writes it and TryGetPostHeaderPosition matches it byte by byte.
        /// </summary>
        private const string HeaderLine = @"*N*O*V*A*****P*C*K*G*";
        private const string HeaderDelimiter = "*N*O*V*A*****P*C*K*G*\r\n";

        /// <summary>
        /// Retrieves the header of an encrypted deployment package.
        /// </summary>
        public static string GetHeader(string source)
        {
            // On an empty file ReadLine returns null, so the Equals call throws and the catch
            // turns it into an empty string, as it does for a missing or unreadable file.
            try
            {
                // Read Header
                StringBuilder content = new StringBuilder();
                using (TextReader reader = new StreamReader(source))
                {
                    // Validate header start
                    String line = reader.ReadLine();
                    if (!line.Equals(HeaderLine))
                    {
                        return string.Empty;
                    }

                    // Loop through header content
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Stops at the closing delimiter; if that line never appears, every
                        // remaining line is collected.
                        if (line.Equals(HeaderLine))
                        {
                            break;
                        }
                        // AppendLine adds Environment.NewLine, so the returned header ends with a
                        // line break even though ReadLine stripped it.
                        content.AppendLine(line);
                    }
                    reader.Close();
                }
                return content.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts a source file and copies it to a destination file.
        /// The header is written to the encrypted package.
        /// </summary>
        public static bool Encrypt(string header, string sourceFile, string destinationFile)
        {
            try
            {
                using (Stream source = File.Open(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (Stream destination = File.Open(destinationFile, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    long contentLength = source.Length;

                    // Write header
                    StringBuilder headerContent = new StringBuilder();
                    // The layout is delimiter plus CRLF, header, CRLF, delimiter plus CRLF. The
                    // header text must not contain the delimiter sequence, or GetHeader and
                    // TryGetPostHeaderPosition would stop there instead.
                    headerContent.Append(HeaderDelimiter);
                    headerContent.Append(header);
                    headerContent.Append("\r\n");
                    headerContent.Append(HeaderDelimiter);
                    WriteString(destination, headerContent.ToString());

                    // Generate dynamic keys
                    byte[] dynamicKeys = GenerateDynamicKeys();

                    // Combine keys
                    byte[] trueDynKey = new byte[TrueKeySize];
                    for (int n = 0; n < trueDynKey.Length; n++)
                    {
                        trueDynKey[n] = dynamicKeys[n];
                    }

                    // Write dynamic key (4 bytes)
                    destination.Write(dynamicKeys, 0, DynamicKeyHalfSize);

                    // Transform and write content
                    TransformData(source, destination, EncryptByte, trueDynKey, 0, contentLength);

                    // Write remaining dynamic key
                    destination.Write(dynamicKeys, DynamicKeyHalfSize, DynamicKeyHalfSize);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Decrypts a source file and copies it to a destination file.
        /// </summary>
        public static bool Decrypt(string sourceFile, string destinationFile)
        {
            try
            {
                using (Stream source = File.Open(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Find dynamic key
                    long dataKeyPosition;
                    // False when the file lacks two delimiters; dataKeyPosition is the byte just
                    // after the second one, where the leading key half starts.
                    if (!TryGetPostHeaderPosition(source, out dataKeyPosition))
                    {
                        return false;
                    }

                    byte[] trueDynKey = GetDynamicKeys(source, dataKeyPosition);

                    // Example: a 1000-byte file with dataKeyPosition 60 gives dataPosition 64 and
                    // dataLength 1000 − 68 = 932, which leaves out the trailing four key bytes.
                    long dataPosition = dataKeyPosition + DynamicKeyHalfSize;
                    long dataLength = source.Length - (dataPosition + DynamicKeyHalfSize);

                    // The destination file is created only after the header and key are found, so
                    // a file without a header produces no output.
                    using (Stream destination = File.Open(destinationFile, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        TransformData(source, destination, DecryptByte, trueDynKey, dataPosition, dataLength);
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        #region Cryptography
        /// <summary>
        /// Fixed tables of nine and eight bytes; GetKey cycles through each by position, so with
        /// the seven-byte dynamic key the position keys repeat every lcm(9, 8, 7) = 504 bytes,
        /// apart from the per-block key.
        /// </summary>
        private static readonly byte[] _keys1 = new byte[] {1, 2, 3, 4, 5, 6, 7, 8, 9};
        private static readonly byte[] _keys2 = new byte[] {1, 2, 3, 4, 5, 6, 7, 8};

        /// <summary>
        /// Positions handed to GetKey are relative to inputOffset, so encrypting from offset 0 and
        /// decrypting from the data start pick identical keys for each content byte.
        /// </summary>
        private static void TransformData(Stream inputStream, Stream outputStream, TransformByte byteTransform, byte[] trueDynKey, long inputOffset, long inputLength)
        {
            const int bufferSize = 1024;
            byte[] buffer = new byte[bufferSize];

            // Example: inputLength 2500 gives ceil(2500 / 1024) = 3 blocks, the last holding 2500
            // − 2048 = 452 bytes; a zero length gives no blocks and writes nothing.
            long bufferCount = (long)Math.Ceiling(inputLength / (decimal)bufferSize);

            for (long i = 0; i < bufferCount; i++)
            {
                long pos = i * bufferSize;
                var countToEof = inputLength - pos;
                int count = countToEof < bufferSize ? (int)countToEof : bufferSize;

                // Each block seeks explicitly, because GetDynamicKeys leaves Decrypt's stream near
                // its end.
                inputStream.Seek(inputOffset + pos, SeekOrigin.Begin);
                inputStream.Read(buffer, 0, count);

                for (int n = 0; n < count; n++)
                {
                    long absPos = pos + n;
                    // For absPos 10 in block 0 the keys are _keys1[1], _keys2[2], trueDynKey[3]
                    // and block key 1.
                    buffer[n] = byteTransform(buffer[n],
                        GetKey(absPos, _keys1),
                        GetKey(absPos, _keys2),
                        GetKey(absPos, trueDynKey),
                        GetBufferKey(i));
                }

                outputStream.Write(buffer, 0, count);
                outputStream.Flush();
            }
        }

        private static byte EncryptByte(byte decByte, params byte[] keys)
        {
            // Byte arithmetic wraps modulo 256, e.g. 250 + 10 gives 4, and DecryptByte's 4 − 10
            // wraps back to 250, so the pair round-trips for any composite key.
            return (byte)(decByte + GetCompositeKey(keys));
        }

        private static byte DecryptByte(byte encByte, params byte[] keys)
        {
            return (byte)(encByte - GetCompositeKey(keys));
        }

        /// <summary>
        /// The first full match of HeaderDelimiter marks the header start and restarts matching;
        /// the second returns the position just past its CRLF. Bytes are compared directly with
        /// chars, which matches the ASCII delimiter that WriteString emits.
        /// </summary>
        private static bool TryGetPostHeaderPosition(Stream input, out long postHeaderPosition)
        {
            input.Seek(0, SeekOrigin.Begin);

            bool foundHeaderStart = false;
            int headerDelimMatchCount = 0;
            int value = input.ReadByte();

            while (value != -1)
            {
                if (HeaderDelimiter[headerDelimMatchCount] == value)
                {
                    headerDelimMatchCount++;
                    if (headerDelimMatchCount >= HeaderDelimiter.Length)
                    {
                        if (!foundHeaderStart)
                        {
                            foundHeaderStart = true;
                            headerDelimMatchCount = 0;
                        }
                        else
                        {
                            postHeaderPosition = input.Position;
                            return true;
                        }
                    }
                }
                else
                {
                    if (headerDelimMatchCount > 0)
                    {
                        // After a partial match of c bytes starting at p and a mismatch at p + c,
                        // the stream sits at p + c + 1; seeking back c resumes at p + 1 so that an
                        // overlapping start is not skipped. E.g. c = 3, p = 0 resumes at 1.
                        input.Seek(-headerDelimMatchCount, SeekOrigin.Current);
                        headerDelimMatchCount = 0;
                    }
                }

                value = input.ReadByte();
            }

            postHeaderPosition = -1;
            return false;
        }

        private static void WriteString(Stream output, string content)
        {
            foreach (char fileChar in content)
            {
                // Each char keeps only its low eight bits, so header characters above 255 are
                // altered in the file.
                output.WriteByte((byte)fileChar);
            }
        }

        private static byte GetCompositeKey(params byte[] keys)
        {
            // Starting from 1, each product is cut to a byte, e.g. 200 × 2 = 400 becomes 144; a
            // zero key anywhere makes the product zero and leaves that byte unchanged.
            byte result = 1;
            foreach (byte key in keys)
            {
                result *= key;
            }
            return result;
        }
        #endregion

        #region Dynamic Key
        private static byte[] GenerateDynamicKeys()
        {
            IRandom secureRandom = new SecureRandom();
            var nums = secureRandom.GetNonZero(DynamicKeySize);

            return nums;
        }

        private static byte[] GetDynamicKeys(Stream input, long dataKeyPosition)
        {
            // Reads the leading half right after the header, then three bytes from the last four
            // bytes of the file; key1 is reused as the buffer for both reads.
            input.Seek(dataKeyPosition, SeekOrigin.Begin);

            byte[] key1 = new byte[DynamicKeyHalfSize];
            byte[] trueKey = new byte[TrueKeySize];
            input.Read(key1, 0, key1.Length);
            for (int n = 0; n < key1.Length; n++)
            {
                trueKey[n] = key1[n];
            }

            input.Seek(-key1.Length, SeekOrigin.End);

            input.Read(key1, 0, SecondTrueKeySize);
            for (int n = 0; n < SecondTrueKeySize; n++)
            {
                trueKey[n + DynamicKeyHalfSize] = key1[n];
            }

            return trueKey;
        }
        #endregion

        #region Key
        private static byte GetKey(long dataPosition, byte[] keys)
        {
            // dataPosition is never negative here, so the index stays in range; e.g. position 20
            // with the nine-byte table uses index 2.
            return keys[dataPosition % keys.Length];
        }

        private static byte GetBufferKey(long bufferCount)
        {
            // Ranges from 1 to 10000 before the cast keeps the low byte; e.g. block 2 gives 3, and
            // block 300 gives 301, which is stored as 45.
            return (byte)((bufferCount % 10000) + 1);
        }
        #endregion
    }
}
