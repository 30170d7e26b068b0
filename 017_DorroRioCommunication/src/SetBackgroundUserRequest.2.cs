/*
 * A data contract with two string members, Application and Module, marked as advanced so editors
 * hide it from default member lists.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DorroRio.Communication
{
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SetBackgroundUserRequest
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SetBackgroundUserRequest()
        {
        }

        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Application { get; set; }

        [DataMember]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Module { get; set; }
    }
}
