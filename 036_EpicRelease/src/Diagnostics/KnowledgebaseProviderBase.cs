using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Builds the numbered knowledge base errors each part's Knowledgebase class hands out.
    /// </summary>
    public abstract class KnowledgebaseProviderBase
    {
        /// <summary>
        /// The key under which SetErrorId stores the knowledge base id in an exception's Data.
        /// </summary>
        protected const string ErrorIdKey = "KnowledgebaseErrorId";

        public static ErrorData CreateErrorData(Exception exception, string errorCode, string helpUrlAnchor, ErrorDataType errorDataType, object target = null)
        {
            return new KnowledgebaseErrorData(exception, errorCode, helpUrlAnchor, errorDataType, target);
        }

        public static MessageEventArgs<ErrorData> MakeError(Exception exception, string errorCode, string helpUrlAnchor, ErrorDataType errorDataType, object target = null)
        {
            return new MessageEventArgs<ErrorData>(CreateErrorData(exception, errorCode, helpUrlAnchor, errorDataType, target));
        }

        /// <summary>
        /// An exception carrying the given message and knowledge base id, for callers that throw.
        /// </summary>
        public static ApplicationException GenerateError(string message, string errorId, Exception innerException = null)
        {
            return SetErrorId(new ApplicationException(message, innerException), errorId);
        }

        public static T SetErrorId<T>(T exception, string errorId) where T : Exception
        {
            if (exception == null)
            {
                throw new ArgumentNullException(nameof(exception));
            }

            exception.Data[ErrorIdKey] = errorId;
            return exception;
        }
    }
}
