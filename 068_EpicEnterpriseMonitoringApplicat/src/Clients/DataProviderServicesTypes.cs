// The data types the IDataProviderServices operations return (XML-serialised; the client passes them on whole).
namespace Epic.EnterpriseMonitoring.ApplicationData.Clients
{
    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class ResourceData { }

    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class LatestData { }

    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class Resource { }

    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class LogType { }

    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class Attribute { }

    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class ResourceType { }

    [System.Xml.Serialization.XmlType(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public class AlertData { }
}
