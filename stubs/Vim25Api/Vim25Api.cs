// Stand-in for the VMware vSphere Web Services SDK proxy (Vim25Service.dll, generated from the
// vim25 WSDL; not served): only the data types and operations the vSphere monitor calls. The
// operations are SOAP calls to the vCenter SDK URL, as in the generated proxy.
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Vim25Api
{
    [XmlType(Namespace = "urn:vim25")]
    public class ManagedObjectReference
    {
        [XmlAttribute]
        public string type;

        [XmlText]
        public string Value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class DynamicProperty
    {
        public string name;

        public object val;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class ObjectContent
    {
        public ManagedObjectReference obj;

        [XmlElement("propSet")]
        public DynamicProperty[] propSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class ServiceContent
    {
        public ManagedObjectReference rootFolder;

        public ManagedObjectReference propertyCollector;

        public ManagedObjectReference viewManager;

        public ManagedObjectReference sessionManager;

        public ManagedObjectReference perfManager;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class ElementDescription
    {
        public string key;
    }

    [XmlType(Namespace = "urn:vim25")]
    public enum PerfSummaryType
    {
        average,
        maximum,
        minimum,
        latest,
        summation,
        none,
    }

    [XmlType(Namespace = "urn:vim25")]
    public enum PerfStatsType
    {
        absolute,
        delta,
        rate,
    }

    [XmlType(Namespace = "urn:vim25")]
    public enum VirtualMachinePowerState
    {
        poweredOff,
        poweredOn,
        suspended,
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PerfCounterInfo
    {
        public int key;

        public ElementDescription nameInfo;

        public ElementDescription groupInfo;

        public ElementDescription unitInfo;

        public PerfSummaryType rollupType;

        public PerfStatsType statsType;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class HostCpuPackage
    {
        public long hz;

        public string description;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PerfMetricId
    {
        public int counterId;

        public string instance;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PerfMetricSeriesCSV
    {
        public PerfMetricId id;

        public string value;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(PerfEntityMetricCSV))]
    public class PerfEntityMetricBase
    {
        public ManagedObjectReference entity;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PerfEntityMetricCSV : PerfEntityMetricBase
    {
        [XmlElement("value")]
        public PerfMetricSeriesCSV[] value;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PerfQuerySpec
    {
        public ManagedObjectReference entity;

        public DateTime startTime;

        [XmlIgnore]
        public bool startTimeSpecified;

        public DateTime endTime;

        [XmlIgnore]
        public bool endTimeSpecified;

        public int maxSample;

        [XmlIgnore]
        public bool maxSampleSpecified;

        [XmlElement("metricId")]
        public PerfMetricId[] metricId;

        public int intervalId;

        [XmlIgnore]
        public bool intervalIdSpecified;

        public string format;
    }

    [XmlType(Namespace = "urn:vim25")]
    [XmlInclude(typeof(TraversalSpec))]
    public class SelectionSpec
    {
        public string name;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class TraversalSpec : SelectionSpec
    {
        public string type;

        public string path;

        public bool skip;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class ObjectSpec
    {
        public ManagedObjectReference obj;

        public bool skip;

        [XmlElement("selectSet")]
        public SelectionSpec[] selectSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PropertySpec
    {
        public string type;

        [XmlElement("pathSet")]
        public string[] pathSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class PropertyFilterSpec
    {
        [XmlElement("propSet")]
        public PropertySpec[] propSet;

        [XmlElement("objectSet")]
        public ObjectSpec[] objectSet;
    }

    [XmlType(Namespace = "urn:vim25")]
    public class RetrieveOptions
    {
    }

    [XmlType(Namespace = "urn:vim25")]
    public class RetrieveResult
    {
        public string token;

        [XmlElement("objects")]
        public ObjectContent[] objects;
    }

    [WebServiceBinding(Name = "VimBinding", Namespace = "urn:vim25")]
    [XmlInclude(typeof(PerfCounterInfo[]))]
    [XmlInclude(typeof(HostCpuPackage[]))]
    [XmlInclude(typeof(ManagedObjectReference[]))]
    public class VimService : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this)
        {
            return (ServiceContent)Invoke("RetrieveServiceContent", new object[] { _this })[0];
        }

        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public object LoginByToken(ManagedObjectReference _this, string locale)
        {
            return Invoke("LoginByToken", new object[] { _this, locale })[0];
        }

        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Logout(ManagedObjectReference _this)
        {
            Invoke("Logout", new object[] { _this });
        }

        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public RetrieveResult RetrievePropertiesEx(ManagedObjectReference _this, [XmlElement("specSet")] PropertyFilterSpec[] specSet, RetrieveOptions options)
        {
            return (RetrieveResult)Invoke("RetrievePropertiesEx", new object[] { _this, specSet, options })[0];
        }

        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public RetrieveResult ContinueRetrievePropertiesEx(ManagedObjectReference _this, string token)
        {
            return (RetrieveResult)Invoke("ContinueRetrievePropertiesEx", new object[] { _this, token })[0];
        }

        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference CreateContainerView(ManagedObjectReference _this, ManagedObjectReference container, [XmlElement("type")] string[] type, bool recursive)
        {
            return (ManagedObjectReference)Invoke("CreateContainerView", new object[] { _this, container, type, recursive })[0];
        }

        [SoapDocumentMethod("urn:vim25/5.0", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public PerfEntityMetricBase[] QueryPerf(ManagedObjectReference _this, [XmlElement("querySpec")] PerfQuerySpec[] querySpec)
        {
            return (PerfEntityMetricBase[])Invoke("QueryPerf", new object[] { _this, querySpec })[0];
        }
    }
}
