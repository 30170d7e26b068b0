/*
 * Wraps an AggregateException so that its message and stack trace are cut to a maximum length,
 * while the rest is read from the wrapped exception. The constructor first rebuilds the inner
 * exceptions through ObservedMessagesTruncationHandler.GetException, which turns each one into a
 * truncated decorator of its own kind, so truncation reaches every nesting depth. The base class
 * keeps these copies. Message and StackTrace are trimmed on each read, and Data, HelpLink, Source,
 * serialization and GetBaseException go to the original.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// Represents an <see cref="AggregateException"/> that contains truncated messages/StackTrace.
    /// </summary>
    [Serializable]
    public class TruncatedAggregateExceptionDecorator : AggregateException
    {
        private readonly AggregateException _ex;
        private readonly int _maxMessageLength;

        /// <summary>
        /// Constructs a new instance of <see cref="TruncatedAggregateExceptionDecorator"/> class.
        /// </summary>
        /// <param name="maxMessageLength">
        /// The max allowed message length. Messages exceeding this length will be cropped to have the set length.
        /// </param>
        public TruncatedAggregateExceptionDecorator(int maxMessageLength, AggregateException ex)
            : base(GetInnerExceptions(ex.InnerExceptions, maxMessageLength))
        {
            this._ex = ex;
            this._maxMessageLength = maxMessageLength;
        }

        /// <summary>
        /// With a limit of 10, a 25-character message comes back as its first 10 characters; null,
        /// blank or short messages return unchanged.
        /// </summary>
        public override string Message => ObservedMessagesTruncationHandler.TrimIfExceedsBounds(this._ex.Message, this._maxMessageLength);

        public override string StackTrace => ObservedMessagesTruncationHandler.TrimIfExceedsBounds(this._ex.StackTrace, this._maxMessageLength);

        public override System.Collections.IDictionary Data => this._ex.Data;

        /// <summary>
        /// Writes go to the original, so setting this changes the wrapped exception too.
        /// </summary>
        public override string HelpLink
        {
            get
            {
                return this._ex.HelpLink;
            }

            set
            {
                this._ex.HelpLink = value;
            }
        }

        public override string Source
        {
            get
            {
                return this._ex.Source;
            }

            set
            {
                this._ex.Source = value;
            }
        }

        /// <summary>
        /// Serializes the original, so the stored data holds the untrimmed message and inner
        /// exceptions.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this._ex.GetObjectData(info, context);
        }

        public override Exception GetBaseException()
        {
            return this._ex.GetBaseException();
        }

        private static IEnumerable<Exception> GetInnerExceptions(IEnumerable<Exception> innerExceptions, int maxMessageLength)
        {
            var innerExceptionsResult = new List<Exception>();
            foreach(var innerException in innerExceptions)
            {
                innerExceptionsResult.Add(ObservedMessagesTruncationHandler.GetException(innerException, maxMessageLength));
            }
            return innerExceptionsResult;
        }

    }
}
