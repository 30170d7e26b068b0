using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="DashboardColumnGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DashboardColumnGroup : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DashboardColumnGroup object.
        /// </summary>
        /// <param name="dashboards_DashboardId">Initial value of the Dashboards_DashboardId property.</param>
        /// <param name="columnGroups_ColumnGroupId">Initial value of the ColumnGroups_ColumnGroupId property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        public static DashboardColumnGroup CreateDashboardColumnGroup(global::System.Int32 dashboards_DashboardId, global::System.Int32 columnGroups_ColumnGroupId, global::System.Byte[] serialNumber)
        {
            DashboardColumnGroup dashboardColumnGroup = new DashboardColumnGroup();
            dashboardColumnGroup.Dashboards_DashboardId = dashboards_DashboardId;
            dashboardColumnGroup.ColumnGroups_ColumnGroupId = columnGroups_ColumnGroupId;
            dashboardColumnGroup.SerialNumber = serialNumber;
            return dashboardColumnGroup;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Dashboards_DashboardId
        {
            get
            {
                return _Dashboards_DashboardId;
            }
            set
            {
                if (_Dashboards_DashboardId != value)
                {
                    ReportPropertyChanging("Dashboards_DashboardId");
                    _Dashboards_DashboardId = StructuralObject.SetValidValue(value, "Dashboards_DashboardId");
                    ReportPropertyChanged("Dashboards_DashboardId");
                }
            }
        }
        private global::System.Int32 _Dashboards_DashboardId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ColumnGroups_ColumnGroupId
        {
            get
            {
                return _ColumnGroups_ColumnGroupId;
            }
            set
            {
                if (_ColumnGroups_ColumnGroupId != value)
                {
                    ReportPropertyChanging("ColumnGroups_ColumnGroupId");
                    _ColumnGroups_ColumnGroupId = StructuralObject.SetValidValue(value, "ColumnGroups_ColumnGroupId");
                    ReportPropertyChanged("ColumnGroups_ColumnGroupId");
                }
            }
        }
        private global::System.Int32 _ColumnGroups_ColumnGroupId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value, "Position");
                ReportPropertyChanged("Position");
            }
        }
        private Nullable<global::System.Int32> _Position;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] SerialNumber
        {
            get
            {
                return StructuralObject.GetValidValue(_SerialNumber);
            }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }
        private global::System.Byte[] _SerialNumber;

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardColumnGroup_ColumnGroup", "ColumnGroup")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup ColumnGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_ColumnGroup", "ColumnGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_ColumnGroup", "ColumnGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup> ColumnGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_ColumnGroup", "ColumnGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_ColumnGroup", "ColumnGroup", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardColumnGroup_Dashboard", "Dashboard")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard Dashboard
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_Dashboard", "Dashboard").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_Dashboard", "Dashboard").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard> DashboardReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_Dashboard", "Dashboard");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_Dashboard", "Dashboard", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="DashboardResource")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DashboardResource : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DashboardResource object.
        /// </summary>
        /// <param name="dashboardResource_Resource_DashboardId">Initial value of the DashboardResource_Resource_DashboardId property.</param>
        /// <param name="resources_ResID">Initial value of the Resources_ResID property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        public static DashboardResource CreateDashboardResource(global::System.Int32 dashboardResource_Resource_DashboardId, global::System.Int32 resources_ResID, global::System.Byte[] serialNumber)
        {
            DashboardResource dashboardResource = new DashboardResource();
            dashboardResource.DashboardResource_Resource_DashboardId = dashboardResource_Resource_DashboardId;
            dashboardResource.Resources_ResID = resources_ResID;
            dashboardResource.SerialNumber = serialNumber;
            return dashboardResource;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DashboardResource_Resource_DashboardId
        {
            get
            {
                return _DashboardResource_Resource_DashboardId;
            }
            set
            {
                if (_DashboardResource_Resource_DashboardId != value)
                {
                    ReportPropertyChanging("DashboardResource_Resource_DashboardId");
                    _DashboardResource_Resource_DashboardId = StructuralObject.SetValidValue(value, "DashboardResource_Resource_DashboardId");
                    ReportPropertyChanged("DashboardResource_Resource_DashboardId");
                }
            }
        }
        private global::System.Int32 _DashboardResource_Resource_DashboardId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Resources_ResID
        {
            get
            {
                return _Resources_ResID;
            }
            set
            {
                if (_Resources_ResID != value)
                {
                    ReportPropertyChanging("Resources_ResID");
                    _Resources_ResID = StructuralObject.SetValidValue(value, "Resources_ResID");
                    ReportPropertyChanged("Resources_ResID");
                }
            }
        }
        private global::System.Int32 _Resources_ResID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value, "Position");
                ReportPropertyChanged("Position");
            }
        }
        private Nullable<global::System.Int32> _Position;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] SerialNumber
        {
            get
            {
                return StructuralObject.GetValidValue(_SerialNumber);
            }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }
        private global::System.Byte[] _SerialNumber;

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResource_Dashboard", "Dashboard")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard Dashboard
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Dashboard", "Dashboard").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Dashboard", "Dashboard").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard> DashboardReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Dashboard", "Dashboard");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Dashboard", "Dashboard", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResource_Resource", "Resource")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource Resource
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Resource", "Resource").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Resource", "Resource").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource> ResourceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Resource", "Resource");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Resource", "Resource", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="DashboardResourceGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DashboardResourceGroup : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DashboardResourceGroup object.
        /// </summary>
        /// <param name="dashboards_DashboardId">Initial value of the Dashboards_DashboardId property.</param>
        /// <param name="resourceGroups_ResourceGroupId">Initial value of the ResourceGroups_ResourceGroupId property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        public static DashboardResourceGroup CreateDashboardResourceGroup(global::System.Int32 dashboards_DashboardId, global::System.Int32 resourceGroups_ResourceGroupId, global::System.Byte[] serialNumber)
        {
            DashboardResourceGroup dashboardResourceGroup = new DashboardResourceGroup();
            dashboardResourceGroup.Dashboards_DashboardId = dashboards_DashboardId;
            dashboardResourceGroup.ResourceGroups_ResourceGroupId = resourceGroups_ResourceGroupId;
            dashboardResourceGroup.SerialNumber = serialNumber;
            return dashboardResourceGroup;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Dashboards_DashboardId
        {
            get
            {
                return _Dashboards_DashboardId;
            }
            set
            {
                if (_Dashboards_DashboardId != value)
                {
                    ReportPropertyChanging("Dashboards_DashboardId");
                    _Dashboards_DashboardId = StructuralObject.SetValidValue(value, "Dashboards_DashboardId");
                    ReportPropertyChanged("Dashboards_DashboardId");
                }
            }
        }
        private global::System.Int32 _Dashboards_DashboardId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ResourceGroups_ResourceGroupId
        {
            get
            {
                return _ResourceGroups_ResourceGroupId;
            }
            set
            {
                if (_ResourceGroups_ResourceGroupId != value)
                {
                    ReportPropertyChanging("ResourceGroups_ResourceGroupId");
                    _ResourceGroups_ResourceGroupId = StructuralObject.SetValidValue(value, "ResourceGroups_ResourceGroupId");
                    ReportPropertyChanged("ResourceGroups_ResourceGroupId");
                }
            }
        }
        private global::System.Int32 _ResourceGroups_ResourceGroupId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value, "Position");
                ReportPropertyChanged("Position");
            }
        }
        private Nullable<global::System.Int32> _Position;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] SerialNumber
        {
            get
            {
                return StructuralObject.GetValidValue(_SerialNumber);
            }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }
        private global::System.Byte[] _SerialNumber;

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResourceGroup_Dashboard", "Dashboard")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard Dashboard
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_Dashboard", "Dashboard").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_Dashboard", "Dashboard").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard> DashboardReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_Dashboard", "Dashboard");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_Dashboard", "Dashboard", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResourceGroup_ResourceGroup", "ResourceGroup")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceGroup ResourceGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_ResourceGroup", "ResourceGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_ResourceGroup", "ResourceGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceGroup> ResourceGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_ResourceGroup", "ResourceGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_ResourceGroup", "ResourceGroup", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="LogType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LogType : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LogType object.
        /// </summary>
        /// <param name="logTypeID">Initial value of the LogTypeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="isEvent">Initial value of the IsEvent property.</param>
        /// <param name="resTypeID">Initial value of the ResTypeID property.</param>
        /// <param name="contextName">Initial value of the ContextName property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="hoursToKeepLatestValues">Initial value of the HoursToKeepLatestValues property.</param>
        /// <param name="isSnapshot">Initial value of the IsSnapshot property.</param>
        /// <param name="storeType">Initial value of the StoreType property.</param>
        /// <param name="lastUpdateAt">Initial value of the LastUpdateAt property.</param>
        public static LogType CreateLogType(global::System.Int32 logTypeID, global::System.String name, global::System.Int16 isEvent, global::System.Int32 resTypeID, global::System.String contextName, global::System.String description, global::System.Int32 hoursToKeepLatestValues, global::System.Boolean isSnapshot, global::System.Int32 storeType, global::System.Byte[] lastUpdateAt)
        {
            LogType logType = new LogType();
            logType.LogTypeID = logTypeID;
            logType.Name = name;
            logType.IsEvent = isEvent;
            logType.ResTypeID = resTypeID;
            logType.ContextName = contextName;
            logType.Description = description;
            logType.HoursToKeepLatestValues = hoursToKeepLatestValues;
            logType.IsSnapshot = isSnapshot;
            logType.StoreType = storeType;
            logType.LastUpdateAt = lastUpdateAt;
            return logType;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LogTypeID
        {
            get
            {
                return _LogTypeID;
            }
            set
            {
                if (_LogTypeID != value)
                {
                    ReportPropertyChanging("LogTypeID");
                    _LogTypeID = StructuralObject.SetValidValue(value, "LogTypeID");
                    ReportPropertyChanged("LogTypeID");
                }
            }
        }
        private global::System.Int32 _LogTypeID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 IsEvent
        {
            get
            {
                return _IsEvent;
            }
            set
            {
                ReportPropertyChanging("IsEvent");
                _IsEvent = StructuralObject.SetValidValue(value, "IsEvent");
                ReportPropertyChanged("IsEvent");
            }
        }
        private global::System.Int16 _IsEvent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ResTypeID
        {
            get
            {
                return _ResTypeID;
            }
            set
            {
                ReportPropertyChanging("ResTypeID");
                _ResTypeID = StructuralObject.SetValidValue(value, "ResTypeID");
                ReportPropertyChanged("ResTypeID");
            }
        }
        private global::System.Int32 _ResTypeID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ContextName
        {
            get
            {
                return _ContextName;
            }
            set
            {
                ReportPropertyChanging("ContextName");
                _ContextName = StructuralObject.SetValidValue(value, false, "ContextName");
                ReportPropertyChanged("ContextName");
            }
        }
        private global::System.String _ContextName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 HoursToKeepLatestValues
        {
            get
            {
                return _HoursToKeepLatestValues;
            }
            set
            {
                ReportPropertyChanging("HoursToKeepLatestValues");
                _HoursToKeepLatestValues = StructuralObject.SetValidValue(value, "HoursToKeepLatestValues");
                ReportPropertyChanged("HoursToKeepLatestValues");
            }
        }
        private global::System.Int32 _HoursToKeepLatestValues;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsSnapshot
        {
            get
            {
                return _IsSnapshot;
            }
            set
            {
                ReportPropertyChanging("IsSnapshot");
                _IsSnapshot = StructuralObject.SetValidValue(value, "IsSnapshot");
                ReportPropertyChanged("IsSnapshot");
            }
        }
        private global::System.Boolean _IsSnapshot;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StoreType
        {
            get
            {
                return _StoreType;
            }
            set
            {
                ReportPropertyChanging("StoreType");
                _StoreType = StructuralObject.SetValidValue(value, "StoreType");
                ReportPropertyChanged("StoreType");
            }
        }
        private global::System.Int32 _StoreType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] LastUpdateAt
        {
            get
            {
                return StructuralObject.GetValidValue(_LastUpdateAt);
            }
            set
            {
                ReportPropertyChanging("LastUpdateAt");
                _LastUpdateAt = StructuralObject.SetValidValue(value, true, "LastUpdateAt");
                ReportPropertyChanged("LastUpdateAt");
            }
        }
        private global::System.Byte[] _LastUpdateAt;

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_Attributes_LogTypes", "Attributes")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Attribute> Attributes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Attribute>("Epic.EnterpriseMonitoring.DashboardModel.FK_Attributes_LogTypes", "Attributes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Attribute>("Epic.EnterpriseMonitoring.DashboardModel.FK_Attributes_LogTypes", "Attributes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_TagRelations_LogTypes", "TagRelations")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation> TagRelations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation>("Epic.EnterpriseMonitoring.DashboardModel.FK_TagRelations_LogTypes", "TagRelations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation>("Epic.EnterpriseMonitoring.DashboardModel.FK_TagRelations_LogTypes", "TagRelations", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
