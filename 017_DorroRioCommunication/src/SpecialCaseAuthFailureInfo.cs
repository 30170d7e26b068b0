namespace DorroRio.Communication
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// This is populated by the server's authentication failure processing,
    /// and is returned back on authentication failures.
    /// </summary>

    [Serializable]
    [DataContract]
    public class SpecialCaseAuthFailureInfo
    {
        /// <summary>
        /// This is populated by the server on authentication calls that can get Special case information
        /// If this is null, there is nothing more to do, if it is populated, we need to do further processing on
        /// client side.
        /// </summary>
        [DataMember]
        public SpecialCaseContext? Context { get; set; }

        /// <summary>
        /// This is populated by the server when the user is perimeter authorized but not registered
        /// To give user an option to register themselves on the Access request web page.
        /// </summary>
        [DataMember]
        public AccessRequestPageInfo AccessRequestPageInfo { get; set; }

        /// <summary>
        /// Copy constructor.  Performs a deep copy of a SpecialCaseAuthFailureInfo.
        /// </summary>
        /// <param name="other">The SpecialCaseAuthFailureInfo to copy from.</param>
        public SpecialCaseAuthFailureInfo(SpecialCaseAuthFailureInfo other)
        {
            // A null source leaves every property at its default instead of throwing, so the
            // result is an empty object.
            if (other == null)
            {
                return;
            }

            // Context is a nullable value and is copied by value; the page info gets its own copy,
            // so later edits to either object do not reach the other.
            this.Context = other.Context;
            this.AccessRequestPageInfo = (other.AccessRequestPageInfo != null) ? new AccessRequestPageInfo(other.AccessRequestPageInfo) : null;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SpecialCaseAuthFailureInfo()
        {
        }
    }
}
