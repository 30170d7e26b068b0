// Data contracts of the video portal's user SOAP service: the members and values Vidyo.PortalServices fills and reads.
#pragma warning disable 1591

namespace Epic.Telemedicine.VidyoUserService
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal.vidyo.com/user/v1_1")]
    public partial class Filter
    {
        public string query { get; set; }
        public EntityType EntityType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntityTypeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal.vidyo.com/user/v1_1")]
    public partial class Entity
    {
        public string entityID { get; set; }
        public string participantID { get; set; }
        public EntityType EntityType { get; set; }
        public string displayName { get; set; }
        public string extension { get; set; }
        public MemberStatus MemberStatus { get; set; }
        public RoomStatus RoomStatus { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    public enum EntityType
    {
        Member,
        Room,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    public enum MemberStatus
    {
        Offline,
        Online,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    public enum RoomStatus
    {
        Active,
        Inactive,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    public enum ItemChoiceType
    {
        entityID,
        invite,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/user/v1_1")]
    public enum OK
    {
        OK,
    }
}
