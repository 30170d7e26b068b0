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
        public ErrorData(Exception exception) : this(exception, null, ErrorDataType.Unknown, null)
        {
        }

        public ErrorData(Exception exception, string errorId, ErrorDataType category) : this(exception, errorId, category, null)
        {
        }

        public ErrorData(Exception exception, string errorId, ErrorDataType category, object targetObject)
        {
            Exception    = exception ?? throw new ArgumentNullException(nameof(exception));
            ErrorId      = errorId;
            Category     = category;
            TargetObject = targetObject;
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
