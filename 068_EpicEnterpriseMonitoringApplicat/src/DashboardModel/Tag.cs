/*
 * Represents a tag as a tracked entity with an Int32 key, a non-null TagName and Description, and
 * a SerialNumber byte array. It reaches resources through TagRelations, a collection of link
 * entities on FK_TagRelations_Tags. Resource.TagRelations holds the same kind of entity from the
 * resource side. Dashboards links to Dashboard entities directly through the DashboardTag
 * association. CreateTag fills the four required scalars through their setters, which follow the
 * same hook, notify, store, notify order as the other entities, with only the key setter skipping
 * an unchanged value.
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
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="Tag")]
    [DataContractAttribute(IsReference=true)]
    public partial class Tag : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Tag object.
        /// </summary>
        /// <param name="tagID">Initial value of the TagID property.</param>
        /// <param name="tagName">Initial value of the TagName property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        public static Tag CreateTag(global::System.Int32 tagID, global::System.String tagName, global::System.String description, global::System.Byte[] serialNumber)
        {
            // The new Tag is detached, and its fields hold defaults until the assignments below
            // run.
            Tag tag = new Tag();
            // A tagID of 0 equals the default, so the guarded key setter runs no hook and reports
            // no change.
            tag.TagID = tagID;
            // A null tagName throws ConstraintException here, so the remaining arguments are never
            // assigned.
            tag.TagName = tagName;
            // Description follows the same rule as TagName: null throws ConstraintException, and
            // any other string is accepted.
            tag.Description = description;
            // A null serialNumber is stored without an exception, because this setter passes true
            // for nullability.
            tag.SerialNumber = serialNumber;
            return tag;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TagID
        {
            get
            {
                return _TagID;
            }
            set
            {
                // Reassigning the current TagID skips both hooks and both notices. No other setter
                // in this class has this guard.
                if (_TagID != value)
                {
                    OnTagIDChanging(value);
                    // The changing notice must come before the store and the changed notice after
                    // it, so the tracker records the old value and then the new one.
                    ReportPropertyChanging("TagID");
                    _TagID = StructuralObject.SetValidValue(value, "TagID");
                    ReportPropertyChanged("TagID");
                    OnTagIDChanged();
                }
            }
        }
        private global::System.Int32 _TagID;
        partial void OnTagIDChanging(global::System.Int32 value);
        partial void OnTagIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TagName
        {
            get
            {
                return _TagName;
            }
            set
            {
                OnTagNameChanging(value);
                ReportPropertyChanging("TagName");
                // With false for nullability, null is rejected after OnTagNameChanging and
                // ReportPropertyChanging have already run, so the field keeps its old value.
                _TagName = StructuralObject.SetValidValue(value, false, "TagName");
                ReportPropertyChanged("TagName");
                OnTagNameChanged();
            }
        }
        private global::System.String _TagName;
        partial void OnTagNameChanging(global::System.String value);
        partial void OnTagNameChanged();
        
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
                // Description is stored as given. An equal value reassigned still raises both
                // notices.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] SerialNumber
        {
            get
            {
                // The returned array is a copy, so changing its bytes does not alter the stored
                // value or report a change.
                return StructuralObject.GetValidValue(_SerialNumber);
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                // True for nullability means null is stored here without an exception.
                _SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.Byte[] _SerialNumber;
        partial void OnSerialNumberChanging(global::System.Byte[] value);
        partial void OnSerialNumberChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_TagRelations_Tags", "TagRelations")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation> TagRelations
        {
            get
            {
                // TagRelations is the tag side of FK_TagRelations_Tags. Adding a TagRelation here
                // links that relation to this tag.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation>("Epic.EnterpriseMonitoring.DashboardModel.FK_TagRelations_Tags", "TagRelations");
            }
            set
            {
                // A null assignment is ignored and the current collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.TagRelation>("Epic.EnterpriseMonitoring.DashboardModel.FK_TagRelations_Tags", "TagRelations", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "DashboardTag", "Dashboards")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard> Dashboards
        {
            get
            {
                // Unlike TagRelations, this association holds Dashboard entities directly, with no
                // link entity in between. It uses the DashboardTag association and its
                // "Dashboards" role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.DashboardTag", "Dashboards");
            }
            set
            {
                // A non-null collection is bound through InitializeRelatedCollection; null leaves
                // the current collection as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.Dashboard>("Epic.EnterpriseMonitoring.DashboardModel.DashboardTag", "Dashboards", value);
                }
            }
        }

        #endregion
    }
}
