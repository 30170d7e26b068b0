using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    /// <summary>
    /// The link entity between tags and the resources and log types they tag (the TagRelations set).
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="TagRelation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TagRelation : EntityObject
    {
    }
}
