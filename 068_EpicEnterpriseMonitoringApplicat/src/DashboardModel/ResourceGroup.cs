/*
 * Represents a named resource group as a tracked entity with an Int32 key, a non-null Name and a
 * SerialNumber byte array. Its setters follow the same order as Resource: changing hook, changing
 * notice, store, changed notice, changed hook. The key setter skips all of this when the value is
 * unchanged. Its only relationship is Dashboards, a collection of DashboardResourceGroup entities
 * held by the RelationshipManager. CreateResourceGroup fills the three required scalars through
 * those setters.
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
    [EdmEntityTypeAttribute(NamespaceName="Epic.EnterpriseMonitoring.DashboardModel", Name="ResourceGroup")]
    [DataContractAttribute(IsReference=true)]
    public partial class ResourceGroup : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ResourceGroup object.
        /// </summary>
        /// <param name="resourceGroupId">Initial value of the ResourceGroupId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        public static ResourceGroup CreateResourceGroup(global::System.Int32 resourceGroupId, global::System.String name, global::System.Byte[] serialNumber)
        {
            // The new object is detached and has default field values until the assignments below
            // run.
            ResourceGroup resourceGroup = new ResourceGroup();
            // A resourceGroupId of 0 equals the default, so the guarded key setter runs no hook
            // and reports no change. Any other value goes through the full sequence.
            resourceGroup.ResourceGroupId = resourceGroupId;
            // A null name throws ConstraintException here, before SerialNumber is assigned, and
            // the partly filled object is never returned.
            resourceGroup.Name = name;
            resourceGroup.SerialNumber = serialNumber;
            return resourceGroup;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ResourceGroupId
        {
            get
            {
                return _ResourceGroupId;
            }
            set
            {
                // This equality guard exists only on the key; Name and SerialNumber report a
                // change even when assigned their current value.
                if (_ResourceGroupId != value)
                {
                    OnResourceGroupIdChanging(value);
                    ReportPropertyChanging("ResourceGroupId");
                    _ResourceGroupId = StructuralObject.SetValidValue(value, "ResourceGroupId");
                    ReportPropertyChanged("ResourceGroupId");
                    OnResourceGroupIdChanged();
                }
            }
        }
        private global::System.Int32 _ResourceGroupId;
        partial void OnResourceGroupIdChanging(global::System.Int32 value);
        partial void OnResourceGroupIdChanged();
        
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
                // False for nullability means a null Name throws ConstraintException after the
                // changing hook and notice have already run.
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
        public global::System.Byte[] SerialNumber
        {
            get
            {
                // The caller receives a copy of the stored array, so changing its bytes does not
                // change the entity.
                return StructuralObject.GetValidValue(_SerialNumber);
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                // True for nullability means a null array is stored without an exception.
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
        [EdmRelationshipNavigationPropertyAttribute("Epic.EnterpriseMonitoring.DashboardModel", "FK_DashboardResourceGroup_ResourceGroup", "DashboardResourceGroup")]
        public EntityCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.DashboardResourceGroup> Dashboards
        {
            get
            {
                // These are DashboardResourceGroup entities on the
                // FK_DashboardResourceGroup_ResourceGroup association, not Dashboard entities.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.DashboardResourceGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_ResourceGroup", "DashboardResourceGroup");
            }
            set
            {
                // A null assignment is ignored. Any other collection is bound through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Epic.EnterpriseMonitoring.ApplicationData.DashboardModel.DashboardResourceGroup>("Epic.EnterpriseMonitoring.DashboardModel.FK_DashboardResourceGroup_ResourceGroup", "DashboardResourceGroup", value);
                }
            }
        }

        #endregion
    }
}
