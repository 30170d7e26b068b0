using System.ComponentModel;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents the launch method and parameters.
    /// </summary>
    [DataContract()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SetBackgroundUserRequest
    {
        /// <summary>
        /// DataContract deserialization does not run this constructor, so any setup placed here
        /// would be skipped for received requests.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SetBackgroundUserRequest()
        {
        }

        /// <summary>
        /// Defines the application in which the user operates in.
        /// </summary>
        [DataMember()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Application { get; set; }

        /// <summary>
        /// Defines the module that is loading.
        /// </summary>
        [DataMember()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Module { get; set; }
    }
}
