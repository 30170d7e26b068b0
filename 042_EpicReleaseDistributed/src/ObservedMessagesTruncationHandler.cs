using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// Caps the number of observed messages, then caps the length of each message's text or
    /// exception text.
    /// </summary>
    internal class ObservedMessagesTruncationHandler
    {
        private static string _archiveDirectoryName = "Archive";
        private readonly int _maxMessages;
        private readonly int _maxMessageLength;
        private List<ObservedMessage> _truncatedMessages = new List<ObservedMessage>();

        /// <summary>
        /// Construct the object to truncate messages, if needed.
        /// </summary>
        /// <param name="messages">Messages to curtail.</param>
        /// <param name="maxMessages">Maximum number of messages to allow in the list. Cannot be negative.</param>
        /// <param name="maxMessageLength">The maximum message length allowed for messages.</param>
        public ObservedMessagesTruncationHandler(IEnumerable<ObservedMessage> messages, int maxMessages, int maxMessageLength)
        {
            if (messages == null)
            {
                throw new ArgumentNullException("messages");
            }

            // Copies the input, so the caller's sequence is never modified.
            this._truncatedMessages = new List<ObservedMessage>(messages);
            this._maxMessageLength = maxMessageLength;
            this._maxMessages = maxMessages;
        }

        /// <summary>
        /// Truncates the Messages list if the number of messages contained inside has reached the maximmum set number.
        /// If the number of messages contained in this object is below that maximum, will do nothing and return the
        /// correct collection.
        /// <para>When the list is truncated, message types are removed from lesser to higher important messages (first Debug, then Verbose, then Warning and finally Error messages).</para>
        /// </summary>
        /// <returns>List of messages correctly truncated.</returns>
        public IReadOnlyCollection<ObservedMessage> TruncateMessages()
        {
            if (this._truncatedMessages.Count > this._maxMessages)
            {
                // Removes the lowest-priority types first. An Error is dropped only if removing
                // Debug, Verbose and Warning messages still leaves too many.
                this._truncatedMessages = TruncateMessagesList(MessageType.Debug, this._truncatedMessages);
                this._truncatedMessages = TruncateMessagesList(MessageType.Verbose, this._truncatedMessages);
                this._truncatedMessages = TruncateMessagesList(MessageType.Warning, this._truncatedMessages);
                this._truncatedMessages = TruncateMessagesList(MessageType.Error, this._truncatedMessages);;
                // Each removal pass stops at one below the cap, so this warning brings the total
                // back to the cap. With a cap of zero, every message is removed and only this
                // warning remains.
                this._truncatedMessages.Add(new ObservedMessage(MessageType.Warning, "The message limit has been reached. Older messages have been removed. You can access the removed messages in the Archive directory on the Satellite machine."));
            }

            this._truncatedMessages = TruncateMessageContents(this._truncatedMessages);

            return _truncatedMessages;
        }

        /// <summary>
        /// Get the name of the directory that represents today, in UTC.
        /// </summary>
        /// <param name="currentTime">Current time.</param>
        /// <returns>Subdirectory name.</returns>
        public static string GetTodayDirectory(ICurrentTime currentTime)
        {
            return GetDayDirectory(currentTime.UtcNow);
        }

        /// <summary>
        /// Get the name of the directory that represents the given day.
        /// </summary>
        /// <param name="dateTime">Date & time.</param>
        /// <returns>Subdirectory name.</returns>
        public static string GetDayDirectory(DateTime dateTime)
        {
            // Zero-padded year, month and day joined by hyphens (yyyy-MM-dd). The parts come from
            // the DateTime as given, with no time-zone conversion.
            return $"{dateTime:yyyy}-{dateTime:MM}-{dateTime:dd}";
        }

        /// <summary>
        /// Get the name of the subdirectory to archive to.
        /// </summary>
        /// <returns>Subdirectory name.</returns>
        public static string GetArchiveDirectoryName()
        {
            return _archiveDirectoryName;
        }

        /// <summary>
        /// Scans from the last index backwards and removes this type while the count is at or above
        /// the cap. Example: cap 3, [E,D,D,W,D] with Debug gives [E,W].
        /// </summary>
        private List<ObservedMessage> TruncateMessagesList(MessageType messageType, List<ObservedMessage> messagesList)
        {
            var currentNumberOfMessages = messagesList.Count;
            // A list already below the cap is returned as the same instance, not a copy.
            if (currentNumberOfMessages < this._maxMessages)
            {
                return messagesList;
            }

            var result = new List<ObservedMessage>(messagesList);

            for (var i = currentNumberOfMessages - 1; i >= 0; i--)
            {
                var messageTypeToRemove = result[i].Type;
                if (messageTypeToRemove == messageType && result.Count >= this._maxMessages)
                {
                    result.RemoveAt(i);
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds every message, even those within the limit.
        /// </summary>
        private List<ObservedMessage> TruncateMessageContents(List<ObservedMessage> messagesList)
        {
            var resultList = new List<ObservedMessage>(messagesList);
            for (var i = 0; i < resultList.Count; i++)
            {
                resultList[i] = TruncateMessage(resultList[i]);
            }
            return resultList;
        }

        /// <summary>
        /// Trims the message if the length exceeds the cap.
        /// </summary>
        /// <param name="message">A string to evaluate.</param>
        /// <returns>The trimmed string if <see cref="maxMessageLength"/> has been reached.</returns>
        public static string TrimIfExceedsBounds(string message, int maxMessageLength)
        {
            // Null, empty or whitespace-only text is returned unchanged, whatever its length.
            if (string.IsNullOrWhiteSpace(message) || message.Length <= maxMessageLength)
            {
                return message;
            }

            // Keeps the first maxMessageLength characters. For example, "abcdef" with a limit of 4
            // gives "abcd".
            return message.Remove(maxMessageLength);
        }

        /// <summary>
        /// Creates a TruncatedExceptionDecorator or TruncatedAggregateExceptionDecorator, depending on the input type.
        /// </summary>
        public static Exception GetException(Exception ex, int maxMessageLength)
        {
            // Keeps a missing exception as null, so a null InnerException stays null when the
            // decorators wrap recursively.
            if (ex == null)
            {
                return null;
            }
            // An AggregateException gets its own decorator so that each of its inner exceptions is
            // wrapped as well.
            if (ex is AggregateException aggregateException)
            {
                return new TruncatedAggregateExceptionDecorator(maxMessageLength, aggregateException);
            }
            else
            {
                return new TruncatedExceptionDecorator(maxMessageLength, ex);
            }
        }

        /// <summary>
        /// Keeps the id, category and target, and replaces only the exception with a decorator that
        /// trims it.
        /// </summary>
        private ErrorData TrimIfExceedsBounds(ErrorData errorData)
        {
            return new ErrorData(
                GetException(errorData.Exception, this._maxMessageLength),
                errorData.ErrorId,
                errorData.Category,
                errorData.TargetObject);
        }

        /// <summary>
        /// Trims the message if the length exceeds the cap.
        /// </summary>
        /// <param name="message">An <see cref="ObservedMessage"/> to evaluate.</param>
        /// <returns>The trimmed <see cref="ObservedMessage"/> if <see cref="maxMessageLength"/> has been reached.</returns>
        private ObservedMessage TruncateMessage(ObservedMessage message)
        {
            // Any type other than the four known ones throws ArgumentException, which aborts
            // TruncateMessages.
            switch (message.Type)
            {
                case MessageType.Debug:
                {
                    return GetTruncatedMessage(message, MessageType.Debug);
                }

                case MessageType.Error:
                {
                    return GetTruncatedMessage(message, MessageType.Error);
                }

                case MessageType.Verbose:
                {
                    return GetTruncatedMessage(message, MessageType.Verbose);
                }

                case MessageType.Warning:
                {
                    return GetTruncatedMessage(message, MessageType.Warning);
                }

                default:
                    throw new ArgumentException("Message type has to be one of Error, Warning, Verbose or Debug");
            }
        }

        private ObservedMessage GetTruncatedMessage(ObservedMessage message, MessageType messageType)
        {
            // Only text messages keep their original Timestamp. Messages that carry ErrorData are
            // rebuilt from the trimmed data.
            if (message.Data == null)
            {
                return new ObservedMessage(messageType, TrimIfExceedsBounds(message.Text, this._maxMessageLength), message.Timestamp);
            }
            else
            {
                return new ObservedMessage(messageType, this.TrimIfExceedsBounds(message.Data));
            }
        }
    }
}
