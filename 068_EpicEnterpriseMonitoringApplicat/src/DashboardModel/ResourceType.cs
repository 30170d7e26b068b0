/*
 * Represents a resource type as a tracked entity with an Int32 key, a non-null Name and a
 * LastUpdateAt byte array. It is the one end of FK_Resources_ResourceTypes: its Resources
 * collection and Resource.ResourceType are two views of the same links, so a change through one
 * shows up in the other. It also owns ColumnGroups through FK_ColumnGroupResourceType. Scalar
 * setters use the same hook, notify, store, notify order as the other entities, with the key
 * setter skipping all of it for an unchanged value.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData.DashboardModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="ResourceType")]
    [DataContractAttribute(IsReference=true)]
    public partial class ResourceType : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ResourceType object.
        /// </summary>
        /// <param name="resTypeID">Initial value of the ResTypeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="lastUpdateAt">Initial value of the LastUpdateAt property.</param>
        public static ResourceType CreateResourceType(global::System.Int32 resTypeID, global::System.String name, global::System.Byte[] lastUpdateAt)
        {
            // The object starts detached with default fields, and each assignment below goes
            // through its property setter.
            ResourceType resourceType = new ResourceType();
            // A resTypeID of 0 matches the default, so the guarded setter does nothing. A value
            // such as 7 runs both hooks and both notices.
            resourceType.ResTypeID = resTypeID;
            // A null name throws ConstraintException before lastUpdateAt is assigned.
            resourceType.Name = name;
            // A null lastUpdateAt is accepted, because its setter passes true for nullability.
            resourceType.LastUpdateAt = lastUpdateAt;
            return resourceType;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ResTypeID
        {
            get
            {
                return _ResTypeID;
            }
            set
            {
                // Only the key has this guard, so reassigning the same ResTypeID raises no
                // notices.
                if (_ResTypeID != value)
                {
                    OnResTypeIDChanging(value);
                    ReportPropertyChanging("ResTypeID");
                    _ResTypeID = StructuralObject.SetValidValue(value, "ResTypeID");
                    ReportPropertyChanged("ResTypeID");
                    OnResTypeIDChanged();
                }
            }
        }
        private global::System.Int32 _ResTypeID;
        partial void OnResTypeIDChanging(global::System.Int32 value);
        partial void OnResTypeIDChanged();
        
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
                // Null throws ConstraintException. Any non-null string is stored as given, and
                // reassigning an equal value still reports a change.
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
        public global::System.Byte[] LastUpdateAt
        {
            get
            {
                // A copy of the stored array is returned, so edits to the result are neither
                // stored nor reported as changes.
                return StructuralObject.GetValidValue(_LastUpdateAt);
            }
            set
            {
                OnLastUpdateAtChanging(value);
                ReportPropertyChanging("LastUpdateAt");
                // True for nullability lets a null array through here without an exception.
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
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_ColumnGroupResourceType", "ColumnGroups")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup> ColumnGroups
        {
            get
            {
                // ColumnGroups is the ResourceType side of FK_ColumnGroupResourceType and is read
                // from the RelationshipManager on each call.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnGroupResourceType", "ColumnGroups");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is bound to this
                // relationship end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.ColumnGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_ColumnGroupResourceType", "ColumnGroups", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_Resources_ResourceTypes", "Resources")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource> Resources
        {
            get
            {
                // Adding a Resource here sets that resource's ResourceType to this entity, because
                // both properties name the same association and opposite roles.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_Resources_ResourceTypes", "Resources");
            }
            set
            {
                // A null assignment is ignored and the current collection remains.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Resource>("Epic.EnterpriseMonitoring.DashboardModel.FK_Resources_ResourceTypes", "Resources", value);
                }
            }
        }

        #endregion
    }
}
