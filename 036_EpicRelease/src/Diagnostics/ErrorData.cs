using System;
using System.Runtime.Serialization;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// An error or warning raised by an automation observable: the exception, an id, a category
    /// and the object it concerns, as a PowerShell error record holds them.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(KnowledgebaseErrorData))]
    public class ErrorData
    {
        /// <summary>
        /// message is kept as the error id, the short text that names the failure.
        /// </summary>
        public ErrorData(Exception exception, string message = null, ErrorDataType errorDataType = ErrorDataType.Unknown, object eventData = null)
        {
            Exception    = exception ?? throw new ArgumentNullException(nameof(exception));
            ErrorId      = message;
            Category     = errorDataType;
            TargetObject = eventData;
        }

        [DataMember]
        public Exception Exception { get; private set; }

        [DataMember]
        public string ErrorId { get; private set; }

        [DataMember]
        public ErrorDataType Category { get; private set; }

        /// <summary>
        /// The object the error concerns, often the observable that raised it; not serialized.
        /// </summary>
        [IgnoreDataMember]
        public object TargetObject
        {
            get { return _targetObject; }
            private set { _targetObject = value; }
        }

        [NonSerialized]
        private object _targetObject;

        public override string ToString()
        {
            return Exception.Message;
        }
    }
}
