// Data contracts of the video portal's admin SOAP service: the members Vidyo.PortalServices fills and reads.
#pragma warning disable 1591

namespace Epic.Telemedicine.VidyoAdminService
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal.vidyo.com/admin/v1_1")]
    public partial class Room
    {
        public int roomID { get; set; }
        public string name { get; set; }
        public RoomType RoomType { get; set; }
        public string ownerName { get; set; }
        public string extension { get; set; }
        public string groupName { get; set; }
        public string description { get; set; }
        public RoomMode RoomMode { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal.vidyo.com/admin/v1_1")]
    public partial class RoomMode
    {
        public bool isLocked { get; set; }
        public bool hasPIN { get; set; }
        public string roomPIN { get; set; }
        public bool hasModeratorPIN { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal.vidyo.com/admin/v1_1")]
    public partial class Member
    {
        public int memberID { get; set; }
        public string name { get; set; }
        public string password { get; set; }
        public string displayName { get; set; }
        public string extension { get; set; }
        public Language Language { get; set; }
        public RoleName RoleName { get; set; }
        public string groupName { get; set; }
        public string proxyName { get; set; }
        public string emailAddress { get; set; }
        public System.DateTime created { get; set; }
        public string description { get; set; }
        public bool allowCallDirect { get; set; }
        public bool allowPersonalMeeting { get; set; }
        public string locationTag { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal.vidyo.com/admin/v1_1")]
    public partial class Filter
    {
        public int start { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startSpecified { get; set; }
        public int limit { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified { get; set; }
        public string query { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum RoomType
    {
        Personal,
        Public,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum RoleName
    {
        Normal,
    }
}
