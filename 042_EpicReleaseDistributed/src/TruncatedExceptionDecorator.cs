using System;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// Represents an <see cref="Exception"/> that contains truncated messages/StackTrace.
    /// </summary>
    [Serializable]
    public class TruncatedExceptionDecorator : Exception
    {
        private readonly Exception _ex;
        private readonly int _maxMessageLength;

        /// <summary>
        /// Constructs a new instance of <see cref="TruncatedExceptionDecorator"/> class.
        /// </summary>
        /// <param name="maxMessageLength">
        /// The max allowed message length. Messages exceeding this length will be cropped to have the set length.
        /// </param>
        public TruncatedExceptionDecorator(int maxMessageLength, Exception ex)
            : base(ObservedMessagesTruncationHandler.TrimIfExceedsBounds(ex.Message, maxMessageLength), ObservedMessagesTruncationHandler.GetException(ex.InnerException, maxMessageLength))
        {
            this._ex = ex;
            this._maxMessageLength = maxMessageLength;
        }

        /// <summary>
        /// StackTrace is trimmed each time it is read from the original. The other members delegate
        /// to the original without trimming.
        /// </summary>
        public override string StackTrace => ObservedMessagesTruncationHandler.TrimIfExceedsBounds(this._ex.StackTrace, this._maxMessageLength);

        public override System.Collections.IDictionary Data => this._ex.Data;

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

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serializes the wrapped exception's own state rather than the trimmed message.
            this._ex.GetObjectData(info, context);
        }

        public override Exception GetBaseException()
        {
            // The chain is walked on the original exception, so the exception returned is not
            // decorated.
            return this._ex.GetBaseException();
        }
    }
}
