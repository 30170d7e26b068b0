// Data contracts of the video portal's user SOAP service that Vidyo.PortalServices fills and reads, written by hand
// from those calls (the portal's WSDL is not in the repository): only the members and values the callers use.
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
