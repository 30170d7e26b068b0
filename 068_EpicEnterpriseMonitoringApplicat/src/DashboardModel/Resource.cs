/*
 * Maps one Resource row of the dashboard model to an object that the Entity Framework change
 * tracker can follow, holding its scalar columns and its links to other entities. Every scalar
 * setter runs the same order: a partial "changing" hook with the proposed value,
 * ReportPropertyChanging, the store into the backing field through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial "changed" hook. The key setter does this only when the
 * value differs. Navigation properties keep no fields of their own; each reads or replaces state
 * held by the entity's RelationshipManager under an association name and a role name.
 * CreateResource builds a detached instance by sending every required value through those setters,
 * so the same checks and notices apply.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="Resource")]
    [DataContractAttribute(IsReference=true)]
    public partial class Resource : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Resource object.
        /// </summary>
        /// <param name="resID">Initial value of the ResID property.</param>
        /// <param name="hostName">Initial value of the HostName property.</param>
        /// <param name="cacheInstance">Initial value of the CacheInstance property.</param>
        /// <param name="environment">Initial value of the Environment property.</param>
        /// <param name="resGroup">Initial value of the ResGroup property.</param>
        /// <param name="monitoringDisabled">Initial value of the MonitoringDisabled property.</param>
        /// <param name="expectedMsgFreq">Initial value of the ExpectedMsgFreq property.</param>
        /// <param name="displayName">Initial value of the DisplayName property.</param>
        /// <param name="configXML">Initial value of the ConfigXML property.</param>
        /// <param name="lastUpdateAt">Initial value of the LastUpdateAt property.</param>
        /// <param name="displayMode">Initial value of the DisplayMode property.</param>
        /// <param name="alertingDisabled">Initial value of the AlertingDisabled property.</param>
        public static Resource CreateResource(global::System.Int32 resID, global::System.String hostName, global::System.String cacheInstance, global::System.String environment, global::System.String resGroup, global::System.Byte monitoringDisabled, global::System.Int16 expectedMsgFreq, global::System.String displayName, global::System.String configXML, global::System.Byte[] lastUpdateAt, global::System.Int16 displayMode, global::System.Boolean alertingDisabled)
        {
            // The parameterless constructor leaves every backing field at its default (0, false or
            // null), and the new object belongs to no context. The assignments that follow give
            // each non-nullable column its value.
            Resource resource = new Resource();
            // The ResID setter skips its body when the value is unchanged. Passing 0 therefore
            // leaves the default 0 in place without calling OnResIDChanging or raising any notice,
            // while a value such as 42 runs the full sequence.
            resource.ResID = resID;
            // The string setters pass false for nullability. A null hostName, or any later null
            // string argument, throws ConstraintException at its own assignment, so the partly
            // filled object is never returned.
            resource.HostName = hostName;
            resource.CacheInstance = cacheInstance;
            resource.Environment = environment;
            resource.ResGroup = resGroup;
            // MonitoringDisabled takes a Byte while AlertingDisabled takes a Boolean. A bool
            // argument does not convert to Byte implicitly, so callers must supply a number here.
            resource.MonitoringDisabled = monitoringDisabled;
            resource.ExpectedMsgFreq = expectedMsgFreq;
            resource.DisplayName = displayName;
            resource.ConfigXML = configXML;
            // The byte-array setter passes true for nullability, so unlike the string arguments a
            // null lastUpdateAt is not rejected at this step.
            resource.LastUpdateAt = lastUpdateAt;
            resource.DisplayMode = displayMode;
            resource.AlertingDisabled = alertingDisabled;
            // The entity is returned detached; it is not tracked or saved until it is added to or
            // attached to a context.
            return resource;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ResID
        {
            get
            {
                return _ResID;
            }
            set
            {
                // Assigning the current key value again does nothing: no hook runs and no change
                // is reported. Only the key setter has this guard. The other setters below report
                // a change on every assignment, even when the new value equals the old one.
                if (_ResID != value)
                {
                    // OnResIDChanging sees the proposed value while the field still holds the old
                    // one, so an implementation in another part of the class can inspect it or
                    // stop the change by throwing.
                    OnResIDChanging(value);
                    // ReportPropertyChanging must come before the store and ReportPropertyChanged
                    // after it. The change tracker and PropertyChanging and PropertyChanged
                    // subscribers rely on this order to see the old value and then the new one.
                    // The tracker expects each "changed" notice to follow a "changing" notice for
                    // the same property name.
                    ReportPropertyChanging("ResID");
                    // For an Int32, SetValidValue returns the value unchanged, so no range or sign
                    // check applies to the key here.
                    _ResID = StructuralObject.SetValidValue(value, "ResID");
                    ReportPropertyChanged("ResID");
                    // This hook runs only after the field and both notices are updated, so it sees
                    // the new key.
                    OnResIDChanged();
                }
            }
        }
        private global::System.Int32 _ResID;
        /// <summary>
        /// These two hooks are partial declarations with no body. If no other part of the partial
        /// class implements them, calls to them have no effect. Each scalar property below has the
        /// same pair.
        /// </summary>
        partial void OnResIDChanging(global::System.Int32 value);
        partial void OnResIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HostName
        {
            get
            {
                return _HostName;
            }
            set
            {
                // There is no equality guard here. Writing the same HostName again still runs both
                // hooks and both notices, which can leave an attached entity marked as modified.
                OnHostNameChanging(value);
                ReportPropertyChanging("HostName");
                // With false for nullability, null throws ConstraintException before the field
                // changes. By then OnHostNameChanging and ReportPropertyChanging have already run.
                _HostName = StructuralObject.SetValidValue(value, false, "HostName");
                ReportPropertyChanged("HostName");
                OnHostNameChanged();
            }
        }
        private global::System.String _HostName;
        partial void OnHostNameChanging(global::System.String value);
        partial void OnHostNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CacheInstance
        {
            get
            {
                return _CacheInstance;
            }
            set
            {
                OnCacheInstanceChanging(value);
                ReportPropertyChanging("CacheInstance");
                // The same null rule as HostName applies: a null CacheInstance throws
                // ConstraintException here and the old value stays in place.
                _CacheInstance = StructuralObject.SetValidValue(value, false, "CacheInstance");
                ReportPropertyChanged("CacheInstance");
                OnCacheInstanceChanged();
            }
        }
        private global::System.String _CacheInstance;
        partial void OnCacheInstanceChanging(global::System.String value);
        partial void OnCacheInstanceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Environment
        {
            get
            {
                return _Environment;
            }
            set
            {
                OnEnvironmentChanging(value);
                ReportPropertyChanging("Environment");
                // A null Environment is rejected in the same way. Any non-null string is stored as
                // given, with no trimming or case change.
                _Environment = StructuralObject.SetValidValue(value, false, "Environment");
                ReportPropertyChanged("Environment");
                OnEnvironmentChanged();
            }
        }
        private global::System.String _Environment;
        partial void OnEnvironmentChanging(global::System.String value);
        partial void OnEnvironmentChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ResGroup
        {
            get
            {
                return _ResGroup;
            }
            set
            {
                OnResGroupChanging(value);
                ReportPropertyChanging("ResGroup");
                // ResGroup is a plain string column. No navigation property in this class ties it
                // to a ResourceGroup entity, so changing it moves no relationship.
                _ResGroup = StructuralObject.SetValidValue(value, false, "ResGroup");
                ReportPropertyChanged("ResGroup");
                OnResGroupChanged();
            }
        }
        private global::System.String _ResGroup;
        partial void OnResGroupChanging(global::System.String value);
        partial void OnResGroupChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte MonitoringDisabled
        {
            get
            {
                return _MonitoringDisabled;
            }
            set
            {
                OnMonitoringDisabledChanging(value);
                ReportPropertyChanging("MonitoringDisabled");
                // For a Byte, SetValidValue returns the value as it is, so any value from 0 to 255
                // is stored. Nothing here maps it to true or false.
                _MonitoringDisabled = StructuralObject.SetValidValue(value, "MonitoringDisabled");
                ReportPropertyChanged("MonitoringDisabled");
                OnMonitoringDisabledChanged();
            }
        }
        private global::System.Byte _MonitoringDisabled;
        partial void OnMonitoringDisabledChanging(global::System.Byte value);
        partial void OnMonitoringDisabledChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ExpectedMsgFreq
        {
            get
            {
                return _ExpectedMsgFreq;
            }
            set
            {
                OnExpectedMsgFreqChanging(value);
                ReportPropertyChanging("ExpectedMsgFreq");
                // The Int16 is stored without a range check, so zero and negative values pass
                // through unchanged. Only the type's own limit of -32768 to 32767 applies.
                _ExpectedMsgFreq = StructuralObject.SetValidValue(value, "ExpectedMsgFreq");
                ReportPropertyChanged("ExpectedMsgFreq");
                OnExpectedMsgFreqChanged();
            }
        }
        private global::System.Int16 _ExpectedMsgFreq;
        partial void OnExpectedMsgFreqChanging(global::System.Int16 value);
        partial void OnExpectedMsgFreqChanged();
        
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
                // DisplayName follows the same rule as the other string columns: null throws
                // ConstraintException, and any other string is kept as given.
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
        public global::System.String ConfigXML
        {
            get
            {
                return _ConfigXML;
            }
            set
            {
                OnConfigXMLChanging(value);
                ReportPropertyChanging("ConfigXML");
                // ConfigXML is held as a plain string. Nothing here parses it or checks it as XML;
                // only null is rejected.
                _ConfigXML = StructuralObject.SetValidValue(value, false, "ConfigXML");
                ReportPropertyChanged("ConfigXML");
                OnConfigXMLChanged();
            }
        }
        private global::System.String _ConfigXML;
        partial void OnConfigXMLChanging(global::System.String value);
        partial void OnConfigXMLChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] LastUpdateAt
        {
            get
            {
                // GetValidValue returns a copy of the stored array. Editing the returned bytes
                // therefore neither changes the entity nor reports a change; assign a new array to
                // change the value.
                return StructuralObject.GetValidValue(_LastUpdateAt);
            }
            set
            {
                OnLastUpdateAtChanging(value);
                ReportPropertyChanging("LastUpdateAt");
                // With true for nullability, a null array is stored here without an exception,
                // unlike the string setters.
                _LastUpdateAt = StructuralObject.SetValidValue(value, true, "LastUpdateAt");
                ReportPropertyChanged("LastUpdateAt");
                OnLastUpdateAtChanged();
            }
        }
        private global::System.Byte[] _LastUpdateAt;
        partial void OnLastUpdateAtChanging(global::System.Byte[] value);
        partial void OnLastUpdateAtChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 DisplayMode
        {
            get
            {
                return _DisplayMode;
            }
            set
            {
                OnDisplayModeChanging(value);
                ReportPropertyChanging("DisplayMode");
                // As with ExpectedMsgFreq, any Int16 is accepted and stored unchanged.
                _DisplayMode = StructuralObject.SetValidValue(value, "DisplayMode");
                ReportPropertyChanged("DisplayMode");
                OnDisplayModeChanged();
            }
        }
        private global::System.Int16 _DisplayMode;
        partial void OnDisplayModeChanging(global::System.Int16 value);
        partial void OnDisplayModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AlertingDisabled
        {
            get
            {
                return _AlertingDisabled;
            }
            set
            {
                OnAlertingDisabledChanging(value);
                ReportPropertyChanging("AlertingDisabled");
                // For a Boolean, SetValidValue returns the value as it is. Because there is no
                // equality guard, assigning the same flag again still reports a change.
                _AlertingDisabled = StructuralObject.SetValidValue(value, "AlertingDisabled");
                ReportPropertyChanged("AlertingDisabled");
                OnAlertingDisabledChanged();
            }
        }
        private global::System.Boolean _AlertingDisabled;
        partial void OnAlertingDisabledChanging(global::System.Boolean value);
        partial void OnAlertingDisabledChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_HAPrimaryResID_ResID", "Resources1")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource> Secondary
        {
            get
            {
                // The collection comes from the RelationshipManager rather than a field. It is the
                // "Resources1" end of the self-referencing FK_HAPrimaryResID_ResID association,
                // whose other end is Primary. Adding a Resource here sets that resource's Primary
                // to this one, and removing it clears that link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_HAPrimaryResID_ResID", "Resources1");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null collection is bound to this entity's relationship through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_HAPrimaryResID_ResID", "Resources1", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_HAPrimaryResID_ResID", "Resources")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource Primary
        {
            get
            {
                // Primary reads the "Resources" end of the same association that Secondary uses.
                // It returns null when no primary resource is currently related to this one in
                // memory, so a null here does not prove that no primary exists in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_HAPrimaryResID_ResID", "Resources").Value;
            }
            // Assigning through the reference's Value also updates the Secondary collections of
            // the old and new primary. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_HAPrimaryResID_ResID", "Resources").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource> PrimaryReference
        {
            get
            {
                // PrimaryReference exposes the EntityReference itself, for calls such as Load or
                // for reading the related EntityKey when Primary is not loaded. Browsable(false)
                // hides it from property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_HAPrimaryResID_ResID", "Resources");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is bound to this end of
                // FK_HAPrimaryResID_ResID through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_HAPrimaryResID_ResID", "Resources", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_Resources_ResourceTypes", "ResourceTypes")]
        public global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceType ResourceType
        {
            get
            {
                // ResourceType uses the "ResourceTypes" end of FK_Resources_ResourceTypes. Its
                // opposite end is ResourceType.Resources, so setting this property also moves the
                // resource between those collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Resources_ResourceTypes", "ResourceTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Resources_ResourceTypes", "ResourceTypes").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceType> ResourceTypeReference
        {
            get
            {
                // This property returns the EntityReference for the same association. It can be
                // used to load the type or read its key without loading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Resources_ResourceTypes", "ResourceTypes");
            }
            set
            {
                // A null assignment is ignored, as in the other reference and collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ResourceType>("Epic.EnterpriseMonitoring.DashboardModel.FK_Resources_ResourceTypes", "ResourceTypes", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_TagRelations_Resources", "TagRelations")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation> TagRelations
        {
            get
            {
                // TagRelations holds TagRelation entities through FK_TagRelations_Resources.
                // Tag.TagRelations reaches the same entity type through FK_TagRelations_Tags, so
                // each TagRelation sits between a resource and a tag.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation>("Epic.EnterpriseMonitoring.DashboardModel.FK_TagRelations_Resources", "TagRelations");
            }
            set
            {
                // A null assignment is ignored and leaves the existing collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation>("Epic.EnterpriseMonitoring.DashboardModel.FK_TagRelations_Resources", "TagRelations", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResource_Resource", "DashboardResource")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.DashboardResource> Dashboards
        {
            get
            {
                // Dashboards holds DashboardResource entities rather than Dashboard entities,
                // unlike Tag.Dashboards, which holds Dashboard directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.DashboardResource>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Resource", "DashboardResource");
            }
            set
            {
                // A non-null collection is bound through InitializeRelatedCollection; null does
                // nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.DashboardResource>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResource_Resource", "DashboardResource", value);
                }
            }
        }

        #endregion
    }
}
