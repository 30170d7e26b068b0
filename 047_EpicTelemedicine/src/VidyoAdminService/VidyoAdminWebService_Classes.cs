namespace Epic.Telemedicine.VidyoAdminService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum EntityType {

        Member,

        Room,

        Legacy,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum Language {

        en,

        de,

        es,

        fr,

        it,

        ja,

        ko,

        pt,

        zh_CN,

        fi,

        pl,

        zh_TW,

        th,

        ru,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum MemberMode {
        Available,
        Away,
        DoNotDisturb,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum MemberStatus {
        Offline,
        Online,
        Busy,
        BusyInOwnRoom,
        Ringing,
        RingAccepted,
        RingRejected,
        RingNoAnswer,
        Alerting,
        AlertCancelled,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://portal.vidyo.com/admin/v1_1")]
    public enum OK {
        OK,
    }
}
