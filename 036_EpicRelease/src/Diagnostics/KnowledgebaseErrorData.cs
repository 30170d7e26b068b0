using System;
using System.Runtime.Serialization;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// An error that has a knowledge base article: its numbered error code is the error id and the
    /// help anchor names the article section.
    /// </summary>
    [Serializable]
    [DataContract]
    public class KnowledgebaseErrorData : ErrorData
    {
        public KnowledgebaseErrorData(Exception exception, string errorCode, string helpUrlAnchor, ErrorDataType errorDataType)
            : this(exception, errorCode, helpUrlAnchor, errorDataType, null)
        {
        }

        public KnowledgebaseErrorData(Exception exception, string errorCode, string helpUrlAnchor, ErrorDataType errorDataType, object target)
            : base(exception, errorCode, errorDataType, target)
        {
            HelpUrlAnchor = helpUrlAnchor;
        }

        public string ErrorCode => ErrorId;

        [DataMember]
        public string HelpUrlAnchor { get; private set; }
    }
}
