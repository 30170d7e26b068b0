/*
 * Holds one observed log message: its kind, its text and the time it was made, plus error details
 * for errors and warnings. Every constructor except the parameterless one ends in the
 * three-argument constructor, which checks the kind and the text.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Diagnostics
{
    [Serializable]
    [DataContract]
    public class ObservedMessage
    {
        public ObservedMessage()
        {
        }

        /// <summary>
        /// GetMessageText runs as the chained argument, so a null data throws ArgumentNullException
        /// before any type check, and the text comes from data.Exception.Message. The chained
        /// constructor checks and assigns first, then this body rejects every kind but Error and
        /// Warning. For example, Verbose with data throws ArgumentOutOfRangeException.
        /// </summary>
        public ObservedMessage(MessageType type, ErrorData data) : this(type, GetMessageText(data))
        {
            if ((type != MessageType.Error) && (type != MessageType.Warning))
            {
                throw new ArgumentOutOfRangeException(nameof(type), type, $"Only {MessageType.Error} and {MessageType.Warning} messages may have metadata.");
            }
            
            Data = data;
        }

        private static string GetMessageText(ErrorData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            return data.Exception.Message;
        }

        public ObservedMessage(MessageType type, string text) : this(type, text, CurrentTimeProxy.Get().UtcNow)
        {
        }

        public ObservedMessage(MessageType type, string text, DateTime timeStamp)
        {
            if (!Enum.IsDefined(typeof(MessageType), type))
            {
                throw new ArgumentOutOfRangeException(nameof(type), type, "The given message type is not defined.");
            }

            // An empty string also throws ArgumentNullException here, not ArgumentException.
            if (String.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException(nameof(text));
            }

            Type      = type;
            Text      = text;
            Timestamp = timeStamp;
        }

        [DataMember]
        public MessageType Type { get; private set; }
        
        [DataMember]
        public string Text { get; private set; }
        
        /// <summary>
        /// Only the ErrorData constructor sets this; every other constructor leaves it null.
        /// </summary>
        [DataMember]
        public ErrorData Data { get; private set; }
        
        [DataMember]
        public DateTime Timestamp { get; private set; }
    }
}
