using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
    /// <summary>
    /// Provides a method to parse a message into a dictionary where each key-value pair corresponds to a field name and value.
    /// A message will look as follows (with the delimiters left in the message):
    /// field1=value1^field2=value2^field3=value3
    /// </summary>
    /// <remarks>The message is decrypted in the <see cref="HyperspaceMessage"/> class before a call to <see cref="GetData"/>.</remarks>
    public class MessageParser : IMessageParser
    {
        /// <summary>
        /// Delimiter that separates fields from the server
        /// </summary>
        private const char _messageDelimiter = '^';

        /// <summary>
        /// Delimiter that separates field and value from the server
        /// </summary>
        private const char _dataDelimiter = '=';

        /// <summary>
        /// Split the full message into commpiled and segregated data for parsing
        /// </summary>
        private string[] SplitMessage(string message)
        {
            return message.Split(_messageDelimiter);
        }

        /// <summary>
        /// Parse the message into key-value pairs
        /// </summary>
        public Dictionary<string, string> GetData(string message)
        {
            // A null or empty message yields an empty dictionary rather than an error, so a
            // message with no fields is accepted.
            if (string.IsNullOrEmpty(message))
            {
                return new Dictionary<string, string>();
            }
            
            var splitMessage = SplitMessage(message);
            var dataDictionary = new Dictionary<string, string>();

            for (int i = 0; i < splitMessage.Length; i++)
            {
                // Each field must split into exactly two parts, so a value containing '=' or a
                // field with no '=' makes the whole message fail. For "a=1^b=2" the result is
                // {a:1, b:2}; "a=1^^b=2" throws because the empty field splits into one part.
                var splitData = SplitData(splitMessage[i]);
                ValidateData(splitData);

                var key = splitData[0];
                var value = splitData[1];

                // A repeated field name rejects the whole message instead of letting the later
                // value win.
                if (dataDictionary.ContainsKey(key))
                {
                    throw new ArgumentException($@"Invalid data sent to {nameof(MessageParser)}: {dataDictionary}");
                }

                dataDictionary[key] = value;
            }

            return dataDictionary;
        }

        private static void ValidateData(string[] splitData)
        {
            if (splitData.Length != 2)
            {
                throw new ArgumentException($@"Invalid data sent to {nameof(MessageParser)}: {String.Concat(splitData)}");
            }
        }

        /// <summary>
        /// Split a compiled piece of information from the message into an array with
        /// key-value pair information.
        /// </summary>
        /// <param name="data">String containing a segregated field name and value with the delimiter in it</param>
        /// <returns>Key-value pair of the field name and value</returns>
        private string[] SplitData(string data)
        {
            return data.Split(_dataDelimiter);
        }
    }
}
