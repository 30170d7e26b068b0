/*
 * Defines Entity Framework entity classes for a dashboard model: Dashboard, ColumnGroup and
 * ContextFilter, plus the link entities ColumnAttribute and ColumnColumnGroup, each of which pairs
 * two integer keys with an optional Position. Every class derives from EntityObject. Scalar
 * setters report the change to the change tracker before and after storing a value passed through
 * StructuralObject, and navigation properties reach related ends through the RelationshipManager
 * by relationship name and role name. Static Create methods fill in the required scalars, and
 * relationships are then set through the navigation or Reference properties. The attributes let
 * DataContractSerializer write the object graph with references preserved, while the XML and SOAP
 * serializers skip the navigation properties.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Maps ColumnAttribute to the EDM type of the same name. IsReference = true makes
    /// DataContractSerializer write each instance once and refer back to it afterwards, so the
    /// cycle between this link entity and its Column and Attribute ends does not recurse.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Epic.EnterpriseMonitoring.DashboardModel", Name = "ColumnAttribute")]
    [DataContract(IsReference = true)]
    public class ColumnAttribute : EntityObject
    {
        /// <summary>
        /// This is the full relationship name used for every RelationshipManager lookup of the
        /// Attribute end. It must equal the model namespace plus the relationship name in the
        /// navigation attribute below, or the lookup fails at run time.
        /// </summary>
        private const string AttributeRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnAttribute_Attribute";
        /// <summary>
        /// The same rule applies to the Column end. The Column and ColumnReference properties share
        /// this name, so both reach the same EntityReference.
        /// </summary>
        private const string ColumnRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnAttribute_Column";

        /// <summary>
        /// These backing fields hold the raw values. The first two together form the composite
        /// entity key, so a row is identified by the pair of ids, not by either one alone.
        /// </summary>
        private int _ColumnAttribute_Attribute_ColumnId;
        private int _Attributes_AttrID;
        /// <summary>
        /// Position may be null, and CreateColumnAttribute leaves it null.
        /// </summary>
        private Nullable<int> _Position;
        private byte[] _SerialNumber;

        /// <summary>
        /// Sets both key parts and SerialNumber through the property setters, so the notifications
        /// and value checks in those setters run. For example, CreateColumnAttribute(4, 9, bytes)
        /// yields key (4, 9) with Position still null. No related Column or Attribute is attached
        /// here.
        /// </summary>
        public static ColumnAttribute CreateColumnAttribute(int columnAttribute_Attribute_ColumnId, int attributes_AttrID, byte[] serialNumber)
        {
            ColumnAttribute columnAttribute = new ColumnAttribute();
            columnAttribute.ColumnAttribute_Attribute_ColumnId = columnAttribute_Attribute_ColumnId;
            columnAttribute.Attributes_AttrID = attributes_AttrID;
            columnAttribute.SerialNumber = serialNumber;
            return columnAttribute;
        }

        /// <summary>
        /// This is the first half of the composite key. Both key properties are declared with
        /// EntityKeyProperty = true and IsNullable = false.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ColumnAttribute_Attribute_ColumnId
        {
            get { return _ColumnAttribute_Attribute_ColumnId; }
            set
            {
                // Assigning the current value returns without notifying. Entity Framework does not
                // allow the key of an attached entity to change, so only a genuinely different
                // value reaches the tracker.
                if (_ColumnAttribute_Attribute_ColumnId != value)
                {
                    // Changing is reported before the field is written and Changed after it, which
                    // lets the change tracker record the original value. Both calls use the same
                    // property name string.
                    ReportPropertyChanging("ColumnAttribute_Attribute_ColumnId");
                    _ColumnAttribute_Attribute_ColumnId = StructuralObject.SetValidValue(value, "ColumnAttribute_Attribute_ColumnId");
                    ReportPropertyChanged("ColumnAttribute_Attribute_ColumnId");
                }
            }
        }

        /// <summary>
        /// This is the second half of the composite key, guarded in the same way, so an equal
        /// assignment raises no notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int Attributes_AttrID
        {
            get { return _Attributes_AttrID; }
            set
            {
                if (_Attributes_AttrID != value)
                {
                    ReportPropertyChanging("Attributes_AttrID");
                    _Attributes_AttrID = StructuralObject.SetValidValue(value, "Attributes_AttrID");
                    ReportPropertyChanged("Attributes_AttrID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> Position
        {
            get { return _Position; }
            set
            {
                // Unlike the key setters, there is no equality check. Assigning the current value
                // still raises PropertyChanging and PropertyChanged and goes through the change
                // tracker.
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value, "Position");
                ReportPropertyChanged("Position");
            }
        }

        /// <summary>
        /// SerialNumber is required in the model, and every factory method in this namespace sets
        /// it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte[] SerialNumber
        {
            // The getter returns the stored array through StructuralObject.GetValidValue rather
            // than returning the field directly.
            get { return StructuralObject.GetValidValue(_SerialNumber); }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XmlSerializer and SOAP formatting from walking into the
        /// related entity. DataMember keeps the property in data contract output, where IsReference
        /// handles the cycle.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnAttribute_Attribute", "Attribute")]
        public Attribute Attribute
        {
            // Reads Value from the EntityReference for this end. It is null when no Attribute is
            // related or when the related entity has not been loaded.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribute>(AttributeRelationship, "Attribute").Value; }
            // Assigning sets the related Attribute through the EntityReference, so the
            // relationship changes in the context. Assigning null removes it.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribute>(AttributeRelationship, "Attribute").Value = value; }
        }

        /// <summary>
        /// Exposes the EntityReference itself, which can load the related entity or carry its key.
        /// Browsable(false) hides it from designers.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Attribute> AttributeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribute>(AttributeRelationship, "Attribute"); }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one is installed by InitializeRelatedReference, which is how a
                // deserialized reference gets attached to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Attribute>(AttributeRelationship, "Attribute", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnAttribute_Column", "Column")]
        public Column Column
        {
            // Uses the same lookup as Attribute but through ColumnRelationship. The getter and
            // setter must both pass the role name Column.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Column>(ColumnRelationship, "Column").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Column>(ColumnRelationship, "Column").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Column> ColumnReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Column>(ColumnRelationship, "Column"); }
            set
            {
                // Null is ignored here as well, so the existing Column reference survives an
                // assignment of null.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Column>(ColumnRelationship, "Column", value);
                }
            }
        }
    }
}
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// A link entity between Column and ColumnGroup with the same shape as ColumnAttribute: a
    /// composite key, an optional Position and a required SerialNumber.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Epic.EnterpriseMonitoring.DashboardModel", Name = "ColumnColumnGroup")]
    [DataContract(IsReference = true)]
    public class ColumnColumnGroup : EntityObject
    {
        /// <summary>
        /// Names the association whose other side is reached through the Column role.
        /// </summary>
        private const string ColumnRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnColumnGroup_Column";
        /// <summary>
        /// This string is identical to ColumnGroup's relationship name for its Columns collection.
        /// The two classes are the two ends of one association, and renaming one side alone breaks
        /// the lookup.
        /// </summary>
        private const string ColumnGroupRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnColumnGroup_ColumnGroup";

        /// <summary>
        /// Together these form the composite key: the column id and the column group id.
        /// </summary>
        private int _Columns_ColumnId;
        private int _ColumnGroups_ColumnGroupId;
        private Nullable<int> _Position;
        private byte[] _SerialNumber;

        /// <summary>
        /// For example, CreateColumnColumnGroup(3, 7, bytes) gives key (3, 7), leaves Position null
        /// and attaches no Column or ColumnGroup.
        /// </summary>
        public static ColumnColumnGroup CreateColumnColumnGroup(int columns_ColumnId, int columnGroups_ColumnGroupId, byte[] serialNumber)
        {
            ColumnColumnGroup columnColumnGroup = new ColumnColumnGroup();
            columnColumnGroup.Columns_ColumnId = columns_ColumnId;
            columnColumnGroup.ColumnGroups_ColumnGroupId = columnGroups_ColumnGroupId;
            columnColumnGroup.SerialNumber = serialNumber;
            return columnColumnGroup;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int Columns_ColumnId
        {
            get { return _Columns_ColumnId; }
            set
            {
                // An equal assignment is skipped, so the key is never reported as changing to its
                // own value.
                if (_Columns_ColumnId != value)
                {
                    ReportPropertyChanging("Columns_ColumnId");
                    _Columns_ColumnId = StructuralObject.SetValidValue(value, "Columns_ColumnId");
                    ReportPropertyChanged("Columns_ColumnId");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ColumnGroups_ColumnGroupId
        {
            get { return _ColumnGroups_ColumnGroupId; }
            set
            {
                // The same guard applies to the second key part.
                if (_ColumnGroups_ColumnGroupId != value)
                {
                    ReportPropertyChanging("ColumnGroups_ColumnGroupId");
                    _ColumnGroups_ColumnGroupId = StructuralObject.SetValidValue(value, "ColumnGroups_ColumnGroupId");
                    ReportPropertyChanged("ColumnGroups_ColumnGroupId");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> Position
        {
            get { return _Position; }
            set
            {
                // No equality guard here, so every assignment is reported, including null.
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value, "Position");
                ReportPropertyChanged("Position");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte[] SerialNumber
        {
            get { return StructuralObject.GetValidValue(_SerialNumber); }
            set
            {
                // Reported in the same order as the other setters: Changing, then store, then
                // Changed.
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnColumnGroup_Column", "Column")]
        public Column Column
        {
            // Returns the related Column, or null if none is related or loaded.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Column>(ColumnRelationship, "Column").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Column>(ColumnRelationship, "Column").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Column> ColumnReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Column>(ColumnRelationship, "Column"); }
            set
            {
                // A null assignment does nothing. Otherwise InitializeRelatedReference attaches
                // the given reference under the Column role.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Column>(ColumnRelationship, "Column", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnColumnGroup_ColumnGroup", "ColumnGroup")]
        public ColumnGroup ColumnGroup
        {
            // Resolves through ColumnGroupRelationship. That is the same association that
            // ColumnGroup.Columns walks from the other end.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ColumnGroup>(ColumnGroupRelationship, "ColumnGroup").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ColumnGroup>(ColumnGroupRelationship, "ColumnGroup").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ColumnGroup> ColumnGroupReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ColumnGroup>(ColumnGroupRelationship, "ColumnGroup"); }
            set
            {
                // A null ColumnGroupReference assignment is ignored.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ColumnGroup>(ColumnGroupRelationship, "ColumnGroup", value);
                }
            }
        }
    }
}
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Models a group of columns with an optional header. It reaches its columns through
    /// ColumnColumnGroup link rows and its dashboards through DashboardColumnGroup link rows.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Epic.EnterpriseMonitoring.DashboardModel", Name = "ColumnGroup")]
    [DataContract(IsReference = true)]
    public class ColumnGroup : EntityObject
    {
        /// <summary>
        /// The role name used with this relationship is ResourceTypes, as written in the navigation
        /// attribute. Both ResourceType properties pass that same role.
        /// </summary>
        private const string ResourceTypeRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnGroupResourceType";
        /// <summary>
        /// This matches ColumnColumnGroup's ColumnGroupRelationship string exactly.
        /// </summary>
        private const string ColumnsRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnColumnGroup_ColumnGroup";
        /// <summary>
        /// Names the association to the DashboardColumnGroup link entity, whose Dashboard end lives
        /// on Dashboard.ColumnGroups.
        /// </summary>
        private const string DashboardsRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_ColumnGroup";

        /// <summary>
        /// ColumnGroupId is the single key. HeaderText may be null. SerialNumber is required.
        /// </summary>
        private int _ColumnGroupId;
        private string _HeaderText;
        private byte[] _SerialNumber;

        /// <summary>
        /// Sets only the key and SerialNumber. HeaderText stays null and the collections start
        /// empty.
        /// </summary>
        public static ColumnGroup CreateColumnGroup(int columnGroupId, byte[] serialNumber)
        {
            ColumnGroup columnGroup = new ColumnGroup();
            columnGroup.ColumnGroupId = columnGroupId;
            columnGroup.SerialNumber = serialNumber;
            return columnGroup;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ColumnGroupId
        {
            get { return _ColumnGroupId; }
            set
            {
                // An equal key assignment does not notify.
                if (_ColumnGroupId != value)
                {
                    ReportPropertyChanging("ColumnGroupId");
                    _ColumnGroupId = StructuralObject.SetValidValue(value, "ColumnGroupId");
                    ReportPropertyChanged("ColumnGroupId");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string HeaderText
        {
            get { return _HeaderText; }
            set
            {
                ReportPropertyChanging("HeaderText");
                // The true argument tells SetValidValue that null is allowed, so clearing the
                // header text is accepted.
                _HeaderText = StructuralObject.SetValidValue(value, true, "HeaderText");
                ReportPropertyChanged("HeaderText");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte[] SerialNumber
        {
            get { return StructuralObject.GetValidValue(_SerialNumber); }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnGroupResourceType", "ResourceTypes")]
        public ResourceType ResourceType
        {
            // Reads the ResourceType on this end, or returns null when none is related or loaded.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceType>(ResourceTypeRelationship, "ResourceTypes").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceType>(ResourceTypeRelationship, "ResourceTypes").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ResourceType> ResourceTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceType>(ResourceTypeRelationship, "ResourceTypes"); }
            set
            {
                // Null is ignored, so assigning null cannot detach the current ResourceType
                // through this property.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ResourceType>(ResourceTypeRelationship, "ResourceTypes", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnColumnGroup_ColumnGroup", "ColumnColumnGroup")]
        public EntityCollection<ColumnColumnGroup> Columns
        {
            // Returns the EntityCollection of ColumnColumnGroup link rows, not Column entities.
            // Each Column, along with its Position, is reached through the row.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ColumnColumnGroup>(ColumnsRelationship, "ColumnColumnGroup"); }
            set
            {
                // A null assignment is ignored. Otherwise InitializeRelatedCollection installs the
                // given collection for this end.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ColumnColumnGroup>(ColumnsRelationship, "ColumnColumnGroup", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardColumnGroup_ColumnGroup", "DashboardColumnGroup")]
        public EntityCollection<DashboardColumnGroup> Dashboards
        {
            // Like Columns, this yields link rows, namely DashboardColumnGroup entities, from
            // which the dashboards are reached.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DashboardColumnGroup>(DashboardsRelationship, "DashboardColumnGroup"); }
            set
            {
                // The null check matches the other collection setters: null leaves the existing
                // collection in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DashboardColumnGroup>(DashboardsRelationship, "DashboardColumnGroup", value);
                }
            }
        }
    }
}
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Holds one filter definition made of three flags and an optional Value string, linked
    /// directly to Column entities.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Epic.EnterpriseMonitoring.DashboardModel", Name = "ContextFilter")]
    [DataContract(IsReference = true)]
    public class ContextFilter : EntityObject
    {
        /// <summary>
        /// This association links Column entities directly, with no link entity in between, unlike
        /// ColumnGroup.
        /// </summary>
        private const string ColumnsRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnContextFilter";

        /// <summary>
        /// The three bool fields are required in the model, while _Value may be null.
        /// </summary>
        private int _ContextFilterId;
        private bool _IsRegex;
        private bool _MatchExact;
        private bool _Negate;
        private string _Value;
        private byte[] _SerialNumber;

        /// <summary>
        /// Every required scalar is a parameter. For example, CreateContextFilter(5, false, true,
        /// false, bytes) gives IsRegex false, MatchExact true and Negate false, with Value left
        /// null.
        /// </summary>
        public static ContextFilter CreateContextFilter(int contextFilterId, bool isRegex, bool matchExact, bool negate, byte[] serialNumber)
        {
            ContextFilter contextFilter = new ContextFilter();
            contextFilter.ContextFilterId = contextFilterId;
            contextFilter.IsRegex = isRegex;
            contextFilter.MatchExact = matchExact;
            contextFilter.Negate = negate;
            contextFilter.SerialNumber = serialNumber;
            return contextFilter;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ContextFilterId
        {
            get { return _ContextFilterId; }
            set
            {
                // An equal key value causes no notification.
                if (_ContextFilterId != value)
                {
                    ReportPropertyChanging("ContextFilterId");
                    _ContextFilterId = StructuralObject.SetValidValue(value, "ContextFilterId");
                    ReportPropertyChanged("ContextFilterId");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool IsRegex
        {
            get { return _IsRegex; }
            set
            {
                // The bool setters have no equality guard, so each assignment is reported.
                ReportPropertyChanging("IsRegex");
                _IsRegex = StructuralObject.SetValidValue(value, "IsRegex");
                ReportPropertyChanged("IsRegex");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool MatchExact
        {
            get { return _MatchExact; }
            set
            {
                ReportPropertyChanging("MatchExact");
                _MatchExact = StructuralObject.SetValidValue(value, "MatchExact");
                ReportPropertyChanged("MatchExact");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Negate
        {
            get { return _Negate; }
            set
            {
                ReportPropertyChanging("Negate");
                _Negate = StructuralObject.SetValidValue(value, "Negate");
                ReportPropertyChanged("Negate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Value
        {
            get { return _Value; }
            set
            {
                ReportPropertyChanging("Value");
                // Passing true lets Value be null, which is also its state after
                // CreateContextFilter.
                _Value = StructuralObject.SetValidValue(value, true, "Value");
                ReportPropertyChanged("Value");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte[] SerialNumber
        {
            get { return StructuralObject.GetValidValue(_SerialNumber); }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnContextFilter", "Columns")]
        public EntityCollection<Column> Columns
        {
            // Returns the EntityCollection of Column entities related to this filter.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Column>(ColumnsRelationship, "Columns"); }
            set
            {
                // A null collection assignment is ignored.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Column>(ColumnsRelationship, "Columns", value);
                }
            }
        }
    }
}
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The root dashboard entity. It holds a required Name and reaches tags directly, and reaches
    /// column groups, resources and resource groups through link entity collections.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Epic.EnterpriseMonitoring.DashboardModel", Name = "Dashboard")]
    [DataContract(IsReference = true)]
    public class Dashboard : EntityObject
    {
        /// <summary>
        /// Unlike the other names, this relationship has no FK_ prefix. It yields Tag entities
        /// directly rather than link rows.
        /// </summary>
        private const string TagsRelationship = "Epic.EnterpriseMonitoring.DashboardModel.DashboardTag";
        private const string ColumnGroupsRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardColumnGroup_Dashboard";
        private const string ResourcesRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Dashboard";
        private const string ResourceGroupsRelationship = "Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_Dashboard";

        /// <summary>
        /// DashboardId is the key. Name and SerialNumber are both required.
        /// </summary>
        private int _DashboardId;
        private string _Name;
        private byte[] _SerialNumber;

        /// <summary>
        /// Name passes through the Name setter, so a null name makes the factory throw before the
        /// entity is returned.
        /// </summary>
        public static Dashboard CreateDashboard(int dashboardId, string name, byte[] serialNumber)
        {
            Dashboard dashboard = new Dashboard();
            dashboard.DashboardId = dashboardId;
            dashboard.Name = name;
            dashboard.SerialNumber = serialNumber;
            return dashboard;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int DashboardId
        {
            get { return _DashboardId; }
            set
            {
                // An equal key value is skipped without notification.
                if (_DashboardId != value)
                {
                    ReportPropertyChanging("DashboardId");
                    _DashboardId = StructuralObject.SetValidValue(value, "DashboardId");
                    ReportPropertyChanged("DashboardId");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument makes SetValidValue reject null with a ConstraintException.
                // Because ReportPropertyChanging has already run, Changed is never raised for that
                // attempt and the field keeps its old value.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte[] SerialNumber
        {
            get { return StructuralObject.GetValidValue(_SerialNumber); }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "DashboardTag", "Tags")]
        public EntityCollection<Tag> Tags
        {
            // Returns the Tag collection for this dashboard.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tag>(TagsRelationship, "Tags"); }
            set
            {
                // A null assignment leaves the Tag collection unchanged.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tag>(TagsRelationship, "Tags", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardColumnGroup_Dashboard", "DashboardColumnGroup")]
        public EntityCollection<DashboardColumnGroup> ColumnGroups
        {
            // Yields DashboardColumnGroup link rows. The same association, seen from ColumnGroup,
            // is ColumnGroup.Dashboards.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DashboardColumnGroup>(ColumnGroupsRelationship, "DashboardColumnGroup"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DashboardColumnGroup>(ColumnGroupsRelationship, "DashboardColumnGroup", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResource_Dashboard", "DashboardResource")]
        public EntityCollection<DashboardResource> Resources
        {
            // Yields DashboardResource link rows for this dashboard through ResourcesRelationship.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DashboardResource>(ResourcesRelationship, "DashboardResource"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DashboardResource>(ResourcesRelationship, "DashboardResource", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResourceGroup_Dashboard", "DashboardResourceGroup")]
        public EntityCollection<DashboardResourceGroup> ResourceGroups
        {
            // Yields DashboardResourceGroup link rows through ResourceGroupsRelationship.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DashboardResourceGroup>(ResourceGroupsRelationship, "DashboardResourceGroup"); }
            set
            {
                // As with the other collection setters, only a non-null collection is installed.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DashboardResourceGroup>(ResourceGroupsRelationship, "DashboardResourceGroup", value);
                }
            }
        }
    }
}
