namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;


    #region Contexts

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DashboardEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new DashboardEntities object using the connection string found in the 'DashboardEntities' section of the application configuration file.
        /// </summary>
        public DashboardEntities() : base("name=DashboardEntities", "DashboardEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new DashboardEntities object.
        /// </summary>
        public DashboardEntities(string connectionString) : base(connectionString, "DashboardEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new DashboardEntities object.
        /// </summary>
        public DashboardEntities(EntityConnection connection) : base(connection, "DashboardEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        #endregion

        #region Partial Methods
    
        /// <summary>
        /// Called when the context has been created.
        /// </summary>
        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// Gets an ObjectSet my name that represents the Attributes ObjectSet.
        /// </summary>
        public ObjectSet<Attribute> Attributes
        {
            get
            {
                if ((_Attributes == null))
                {
                    _Attributes = base.CreateObjectSet<Attribute>("Attributes");
                }
                return _Attributes;
            }
        }
        private ObjectSet<Attribute> _Attributes;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the ColumnGroups ObjectSet.
        /// </summary>
        public ObjectSet<ColumnGroup> ColumnGroups
        {
            get
            {
                if ((_ColumnGroups == null))
                {
                    _ColumnGroups = base.CreateObjectSet<ColumnGroup>("ColumnGroups");
                }
                return _ColumnGroups;
            }
        }
        private ObjectSet<ColumnGroup> _ColumnGroups;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the Columns ObjectSet.
        /// </summary>
        public ObjectSet<Column> Columns
        {
            get
            {
                if ((_Columns == null))
                {
                    _Columns = base.CreateObjectSet<Column>("Columns");
                }
                return _Columns;
            }
        }
        private ObjectSet<Column> _Columns;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the ContextFilters ObjectSet.
        /// </summary>
        public ObjectSet<ContextFilter> ContextFilters
        {
            get
            {
                if ((_ContextFilters == null))
                {
                    _ContextFilters = base.CreateObjectSet<ContextFilter>("ContextFilters");
                }
                return _ContextFilters;
            }
        }
        private ObjectSet<ContextFilter> _ContextFilters;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the Dashboards ObjectSet.
        /// </summary>
        public ObjectSet<Dashboard> Dashboards
        {
            get
            {
                if ((_Dashboards == null))
                {
                    _Dashboards = base.CreateObjectSet<Dashboard>("Dashboards");
                }
                return _Dashboards;
            }
        }
        private ObjectSet<Dashboard> _Dashboards;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the LogTypes ObjectSet.
        /// </summary>
        public ObjectSet<LogType> LogTypes
        {
            get
            {
                if ((_LogTypes == null))
                {
                    _LogTypes = base.CreateObjectSet<LogType>("LogTypes");
                }
                return _LogTypes;
            }
        }
        private ObjectSet<LogType> _LogTypes;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the Resources ObjectSet.
        /// </summary>
        public ObjectSet<Resource> Resources
        {
            get
            {
                if ((_Resources == null))
                {
                    _Resources = base.CreateObjectSet<Resource>("Resources");
                }
                return _Resources;
            }
        }
        private ObjectSet<Resource> _Resources;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the ResourceTypes ObjectSet.
        /// </summary>
        public ObjectSet<ResourceType> ResourceTypes
        {
            get
            {
                if ((_ResourceTypes == null))
                {
                    _ResourceTypes = base.CreateObjectSet<ResourceType>("ResourceTypes");
                }
                return _ResourceTypes;
            }
        }
        private ObjectSet<ResourceType> _ResourceTypes;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the TagRelations ObjectSet.
        /// </summary>
        public ObjectSet<TagRelation> TagRelations
        {
            get
            {
                if ((_TagRelations == null))
                {
                    _TagRelations = base.CreateObjectSet<TagRelation>("TagRelations");
                }
                return _TagRelations;
            }
        }
        private ObjectSet<TagRelation> _TagRelations;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the Tags ObjectSet.
        /// </summary>
        public ObjectSet<Tag> Tags
        {
            get
            {
                if ((_Tags == null))
                {
                    _Tags = base.CreateObjectSet<Tag>("Tags");
                }
                return _Tags;
            }
        }
        private ObjectSet<Tag> _Tags;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the ResourceGroups ObjectSet.
        /// </summary>
        public ObjectSet<ResourceGroup> ResourceGroups
        {
            get
            {
                if ((_ResourceGroups == null))
                {
                    _ResourceGroups = base.CreateObjectSet<ResourceGroup>("ResourceGroups");
                }
                return _ResourceGroups;
            }
        }
        private ObjectSet<ResourceGroup> _ResourceGroups;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the ColumnAttributes ObjectSet.
        /// </summary>
        public ObjectSet<ColumnAttribute> ColumnAttributes
        {
            get
            {
                if ((_ColumnAttributes == null))
                {
                    _ColumnAttributes = base.CreateObjectSet<ColumnAttribute>("ColumnAttributes");
                }
                return _ColumnAttributes;
            }
        }
        private ObjectSet<ColumnAttribute> _ColumnAttributes;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the ColumnColumnGroups ObjectSet.
        /// </summary>
        public ObjectSet<ColumnColumnGroup> ColumnColumnGroups
        {
            get
            {
                if ((_ColumnColumnGroups == null))
                {
                    _ColumnColumnGroups = base.CreateObjectSet<ColumnColumnGroup>("ColumnColumnGroups");
                }
                return _ColumnColumnGroups;
            }
        }
        private ObjectSet<ColumnColumnGroup> _ColumnColumnGroups;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the DashboardColumnGroups ObjectSet.
        /// </summary>
        public ObjectSet<DashboardColumnGroup> DashboardColumnGroups
        {
            get
            {
                if ((_DashboardColumnGroups == null))
                {
                    _DashboardColumnGroups = base.CreateObjectSet<DashboardColumnGroup>("DashboardColumnGroups");
                }
                return _DashboardColumnGroups;
            }
        }
        private ObjectSet<DashboardColumnGroup> _DashboardColumnGroups;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the DashboardResources ObjectSet.
        /// </summary>
        public ObjectSet<DashboardResource> DashboardResources
        {
            get
            {
                if ((_DashboardResources == null))
                {
                    _DashboardResources = base.CreateObjectSet<DashboardResource>("DashboardResources");
                }
                return _DashboardResources;
            }
        }
        private ObjectSet<DashboardResource> _DashboardResources;
    
        /// <summary>
        /// Gets an ObjectSet my name that represents the DashboardResourceGroups ObjectSet.
        /// </summary>
        public ObjectSet<DashboardResourceGroup> DashboardResourceGroups
        {
            get
            {
                if ((_DashboardResourceGroups == null))
                {
                    _DashboardResourceGroups = base.CreateObjectSet<DashboardResourceGroup>("DashboardResourceGroups");
                }
                return _DashboardResourceGroups;
            }
        }
        private ObjectSet<DashboardResourceGroup> _DashboardResourceGroups;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Attributes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAttributes(Attribute attribute)
        {
            base.AddObject("Attributes", attribute);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ColumnGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToColumnGroups(ColumnGroup columnGroup)
        {
            base.AddObject("ColumnGroups", columnGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Columns EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToColumns(Column column)
        {
            base.AddObject("Columns", column);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ContextFilters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContextFilters(ContextFilter contextFilter)
        {
            base.AddObject("ContextFilters", contextFilter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Dashboards EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDashboards(Dashboard dashboard)
        {
            base.AddObject("Dashboards", dashboard);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogTypes(LogType logType)
        {
            base.AddObject("LogTypes", logType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Resources EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToResources(Resource resource)
        {
            base.AddObject("Resources", resource);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ResourceTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToResourceTypes(ResourceType resourceType)
        {
            base.AddObject("ResourceTypes", resourceType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TagRelations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTagRelations(TagRelation tagRelation)
        {
            base.AddObject("TagRelations", tagRelation);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Tags EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTags(Tag tag)
        {
            base.AddObject("Tags", tag);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ResourceGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToResourceGroups(ResourceGroup resourceGroup)
        {
            base.AddObject("ResourceGroups", resourceGroup);
        }

        #endregion

        #region Utility Members

        /// <summary>Creates an EntityConnection for the given provider and store connection string, using the model metadata embedded in this assembly.</summary>
        public static EntityConnection GetEntityConnection(string providerName, string connectionString)
        {
            System.Data.Metadata.Edm.MetadataWorkspace metadata = new System.Data.Metadata.Edm.MetadataWorkspace(new [] {@"res://*/"}, new [] {System.Reflection.Assembly.GetExecutingAssembly()});
            System.Data.Common.DbConnection storeConnection = System.Data.Common.DbProviderFactories.GetFactory(providerName).CreateConnection();
            storeConnection.ConnectionString = connectionString;
            return new EntityConnection(metadata, storeConnection);
        }

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ColumnAttributes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToColumnAttributes(ColumnAttribute columnAttribute)
        {
            base.AddObject("ColumnAttributes", columnAttribute);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ColumnColumnGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToColumnColumnGroups(ColumnColumnGroup columnColumnGroup)
        {
            base.AddObject("ColumnColumnGroups", columnColumnGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DashboardColumnGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDashboardColumnGroups(DashboardColumnGroup dashboardColumnGroup)
        {
            base.AddObject("DashboardColumnGroups", dashboardColumnGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DashboardResources EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDashboardResources(DashboardResource dashboardResource)
        {
            base.AddObject("DashboardResources", dashboardResource);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DashboardResourceGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDashboardResourceGroups(DashboardResourceGroup dashboardResourceGroup)
        {
            base.AddObject("DashboardResourceGroups", dashboardResourceGroup);
        }

        #endregion
    }
    

    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="Attribute")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Attribute : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Attribute object.
        /// </summary>
        /// <param name="attrID">Initial value of the AttrID property.</param>
        /// <param name="attributeName">Initial value of the AttributeName property.</param>
        /// <param name="isQualifier">Initial value of the IsQualifier property.</param>
        /// <param name="dataType">Initial value of the DataType property.</param>
        /// <param name="defaultOperator">Initial value of the DefaultOperator property.</param>
        /// <param name="sNMP_OID">Initial value of the SNMP_OID property.</param>
        /// <param name="displayName">Initial value of the DisplayName property.</param>
        /// <param name="helpText">Initial value of the HelpText property.</param>
        /// <param name="abbreviation">Initial value of the Abbreviation property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="lastUpdateAt">Initial value of the LastUpdateAt property.</param>
        public static Attribute CreateAttribute(global::System.Int32 attrID, global::System.String attributeName, global::System.Boolean isQualifier, global::System.String dataType, global::System.String defaultOperator, global::System.String sNMP_OID, global::System.String displayName, global::System.String helpText, global::System.String abbreviation, global::System.Int16 status, global::System.Byte[] lastUpdateAt)
        {
            Attribute attribute = new Attribute();
            attribute.AttrID = attrID;
            attribute.AttributeName = attributeName;
            attribute.IsQualifier = isQualifier;
            attribute.DataType = dataType;
            attribute.DefaultOperator = defaultOperator;
            attribute.SNMP_OID = sNMP_OID;
            attribute.DisplayName = displayName;
            attribute.HelpText = helpText;
            attribute.Abbreviation = abbreviation;
            attribute.Status = status;
            attribute.LastUpdateAt = lastUpdateAt;
            return attribute;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AttrID
        {
            get
            {
                return _AttrID;
            }
            set
            {
                if (_AttrID != value)
                {
                    OnAttrIDChanging(value);
                    ReportPropertyChanging("AttrID");
                    _AttrID = StructuralObject.SetValidValue(value, "AttrID");
                    ReportPropertyChanged("AttrID");
                    OnAttrIDChanged();
                }
            }
        }
        private global::System.Int32 _AttrID;
        partial void OnAttrIDChanging(global::System.Int32 value);
        partial void OnAttrIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AttributeName
        {
            get
            {
                return _AttributeName;
            }
            set
            {
                OnAttributeNameChanging(value);
                ReportPropertyChanging("AttributeName");
                _AttributeName = StructuralObject.SetValidValue(value, false, "AttributeName");
                ReportPropertyChanged("AttributeName");
                OnAttributeNameChanged();
            }
        }
        private global::System.String _AttributeName;
        partial void OnAttributeNameChanging(global::System.String value);
        partial void OnAttributeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsQualifier
        {
            get
            {
                return _IsQualifier;
            }
            set
            {
                OnIsQualifierChanging(value);
                ReportPropertyChanging("IsQualifier");
                _IsQualifier = StructuralObject.SetValidValue(value, "IsQualifier");
                ReportPropertyChanged("IsQualifier");
                OnIsQualifierChanged();
            }
        }
        private global::System.Boolean _IsQualifier;
        partial void OnIsQualifierChanging(global::System.Boolean value);
        partial void OnIsQualifierChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                OnDataTypeChanging(value);
                ReportPropertyChanging("DataType");
                _DataType = StructuralObject.SetValidValue(value, false, "DataType");
                ReportPropertyChanged("DataType");
                OnDataTypeChanged();
            }
        }
        private global::System.String _DataType;
        partial void OnDataTypeChanging(global::System.String value);
        partial void OnDataTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DefaultOperator
        {
            get
            {
                return _DefaultOperator;
            }
            set
            {
                OnDefaultOperatorChanging(value);
                ReportPropertyChanging("DefaultOperator");
                _DefaultOperator = StructuralObject.SetValidValue(value, false, "DefaultOperator");
                ReportPropertyChanged("DefaultOperator");
                OnDefaultOperatorChanged();
            }
        }
        private global::System.String _DefaultOperator;
        partial void OnDefaultOperatorChanging(global::System.String value);
        partial void OnDefaultOperatorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SNMP_OID
        {
            get
            {
                return _SNMP_OID;
            }
            set
            {
                OnSNMP_OIDChanging(value);
                ReportPropertyChanging("SNMP_OID");
                _SNMP_OID = StructuralObject.SetValidValue(value, false, "SNMP_OID");
                ReportPropertyChanged("SNMP_OID");
                OnSNMP_OIDChanged();
            }
        }
        private global::System.String _SNMP_OID;
        partial void OnSNMP_OIDChanging(global::System.String value);
        partial void OnSNMP_OIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                OnDisplayNameChanging(value);
                ReportPropertyChanging("DisplayName");
                _DisplayName = StructuralObject.SetValidValue(value, false, "DisplayName");
                ReportPropertyChanged("DisplayName");
                OnDisplayNameChanged();
            }
        }
        private global::System.String _DisplayName;
        partial void OnDisplayNameChanging(global::System.String value);
        partial void OnDisplayNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HelpText
        {
            get
            {
                return _HelpText;
            }
            set
            {
                OnHelpTextChanging(value);
                ReportPropertyChanging("HelpText");
                _HelpText = StructuralObject.SetValidValue(value, false, "HelpText");
                ReportPropertyChanged("HelpText");
                OnHelpTextChanged();
            }
        }
        private global::System.String _HelpText;
        partial void OnHelpTextChanging(global::System.String value);
        partial void OnHelpTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Abbreviation
        {
            get
            {
                return _Abbreviation;
            }
            set
            {
                OnAbbreviationChanging(value);
                ReportPropertyChanging("Abbreviation");
                _Abbreviation = StructuralObject.SetValidValue(value, false, "Abbreviation");
                ReportPropertyChanged("Abbreviation");
                OnAbbreviationChanged();
            }
        }
        private global::System.String _Abbreviation;
        partial void OnAbbreviationChanging(global::System.String value);
        partial void OnAbbreviationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NullValue
        {
            get
            {
                return _NullValue;
            }
            set
            {
                OnNullValueChanging(value);
                ReportPropertyChanging("NullValue");
                _NullValue = StructuralObject.SetValidValue(value, true, "NullValue");
                ReportPropertyChanged("NullValue");
                OnNullValueChanged();
            }
        }
        private global::System.String _NullValue;
        partial void OnNullValueChanging(global::System.String value);
        partial void OnNullValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Int16 _Status;
        partial void OnStatusChanging(global::System.Int16 value);
        partial void OnStatusChanged();
    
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
                OnLastUpdateAtChanging(value);
                ReportPropertyChanging("LastUpdateAt");
                _LastUpdateAt = StructuralObject.SetValidValue(value, true, "LastUpdateAt");
                ReportPropertyChanged("LastUpdateAt");
                OnLastUpdateAtChanged();
            }
        }
        private global::System.Byte[] _LastUpdateAt;
        partial void OnLastUpdateAtChanging(global::System.Byte[] value);
        partial void OnLastUpdateAtChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_Attributes_LogTypes", "LogTypes")]
        public LogType LogType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Attributes_LogTypes", "LogTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Attributes_LogTypes", "LogTypes").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LogType> LogTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LogType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Attributes_LogTypes", "LogTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LogType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Attributes_LogTypes", "LogTypes", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnAttribute_Attribute", "ColumnAttribute")]
        public EntityCollection<ColumnAttribute> Columns
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ColumnAttribute>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnAttribute_Attribute", "ColumnAttribute");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ColumnAttribute>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnAttribute_Attribute", "ColumnAttribute", value);
                }
            }
        }

        #endregion

        #region read only enum properties for nonMapped columns

        public AttributeDataType DataTypeEnum
        {
            get
            {
                AttributeDataType ret = AttributeDataType.String;
                switch(this.DataType.ToLower())
                {
                    case "numeric":
                        ret = AttributeDataType.Numeric;
                        break;
                    case "string":
                        ret = AttributeDataType.String;
                        break;
                    case "timestamp":
                        ret = AttributeDataType.Timestamp;
                        break;
                    default:
                        break;
                }
                return ret;
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="Column")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Column : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Column object.
        /// </summary>
        /// <param name="columnId">Initial value of the ColumnId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        public static Column CreateColumn(global::System.Int32 columnId, global::System.String name, global::System.String description, global::System.Byte[] serialNumber)
        {
            Column column = new Column();
            column.ColumnId = columnId;
            column.Name = name;
            column.Description = description;
            column.SerialNumber = serialNumber;
            return column;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ColumnId
        {
            get
            {
                return _ColumnId;
            }
            set
            {
                if (_ColumnId != value)
                {
                    OnColumnIdChanging(value);
                    ReportPropertyChanging("ColumnId");
                    _ColumnId = StructuralObject.SetValidValue(value, "ColumnId");
                    ReportPropertyChanged("ColumnId");
                    OnColumnIdChanged();
                }
            }
        }
        private global::System.Int32 _ColumnId;
        partial void OnColumnIdChanging(global::System.Int32 value);
        partial void OnColumnIdChanged();
    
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
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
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
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HeaderTemplate
        {
            get
            {
                return _HeaderTemplate;
            }
            set
            {
                OnHeaderTemplateChanging(value);
                ReportPropertyChanging("HeaderTemplate");
                _HeaderTemplate = StructuralObject.SetValidValue(value, true, "HeaderTemplate");
                ReportPropertyChanged("HeaderTemplate");
                OnHeaderTemplateChanged();
            }
        }
        private global::System.String _HeaderTemplate;
        partial void OnHeaderTemplateChanging(global::System.String value);
        partial void OnHeaderTemplateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Plugin
        {
            get
            {
                return _Plugin;
            }
            set
            {
                OnPluginChanging(value);
                ReportPropertyChanging("Plugin");
                _Plugin = StructuralObject.SetValidValue(value, true, "Plugin");
                ReportPropertyChanged("Plugin");
                OnPluginChanged();
            }
        }
        private global::System.String _Plugin;
        partial void OnPluginChanging(global::System.String value);
        partial void OnPluginChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Aggregation
        {
            get
            {
                return _Aggregation;
            }
            set
            {
                OnAggregationChanging(value);
                ReportPropertyChanging("Aggregation");
                _Aggregation = StructuralObject.SetValidValue(value, "Aggregation");
                ReportPropertyChanged("Aggregation");
                OnAggregationChanged();
            }
        }
        private Nullable<global::System.Int32> _Aggregation;
        partial void OnAggregationChanging(Nullable<global::System.Int32> value);
        partial void OnAggregationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FormatString
        {
            get
            {
                return _FormatString;
            }
            set
            {
                OnFormatStringChanging(value);
                ReportPropertyChanging("FormatString");
                _FormatString = StructuralObject.SetValidValue(value, false, "FormatString");
                ReportPropertyChanged("FormatString");
                OnFormatStringChanged();
            }
        }
        private global::System.String _FormatString = "{0}";
        partial void OnFormatStringChanging(global::System.String value);
        partial void OnFormatStringChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TemplateName
        {
            get
            {
                return _TemplateName;
            }
            set
            {
                OnTemplateNameChanging(value);
                ReportPropertyChanging("TemplateName");
                _TemplateName = StructuralObject.SetValidValue(value, true, "TemplateName");
                ReportPropertyChanged("TemplateName");
                OnTemplateNameChanged();
            }
        }
        private global::System.String _TemplateName;
        partial void OnTemplateNameChanging(global::System.String value);
        partial void OnTemplateNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ToolTipSkin
        {
            get
            {
                return _ToolTipSkin;
            }
            set
            {
                OnToolTipSkinChanging(value);
                ReportPropertyChanging("ToolTipSkin");
                _ToolTipSkin = StructuralObject.SetValidValue(value, true, "ToolTipSkin");
                ReportPropertyChanged("ToolTipSkin");
                OnToolTipSkinChanged();
            }
        }
        private global::System.String _ToolTipSkin;
        partial void OnToolTipSkinChanging(global::System.String value);
        partial void OnToolTipSkinChanged();
    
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
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.Byte[] _SerialNumber;
        partial void OnSerialNumberChanging(global::System.Byte[] value);
        partial void OnSerialNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Extend
        {
            get
            {
                return _Extend;
            }
            set
            {
                OnExtendChanging(value);
                ReportPropertyChanging("Extend");
                _Extend = StructuralObject.SetValidValue(value, true, "Extend");
                ReportPropertyChanged("Extend");
                OnExtendChanged();
            }
        }
        private global::System.String _Extend;
        partial void OnExtendChanging(global::System.String value);
        partial void OnExtendChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnContextFilter", "ContextFilters")]
        public ContextFilter ContextFilter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContextFilter>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnContextFilter", "ContextFilters").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContextFilter>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnContextFilter", "ContextFilters").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContextFilter> ContextFilterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContextFilter>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnContextFilter", "ContextFilters");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContextFilter>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnContextFilter", "ContextFilters", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnAttribute_Column", "ColumnAttribute")]
        public EntityCollection<ColumnAttribute> Attributes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ColumnAttribute>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnAttribute_Column", "ColumnAttribute");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ColumnAttribute>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnAttribute_Column", "ColumnAttribute", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnColumnGroup_Column", "ColumnColumnGroup")]
        public EntityCollection<ColumnColumnGroup> ColumnGroups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ColumnColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnColumnGroup_Column", "ColumnColumnGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ColumnColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnColumnGroup_Column", "ColumnColumnGroup", value);
                }
            }
        }
        #endregion
    }

    #endregion

}
