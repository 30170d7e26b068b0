namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public partial class LogTypeDS
    {
        public partial class LogTypeRow
        {
            public LogStoreType StoreTypeEnum => (LogStoreType)this.StoreType;
        }

        public partial class AttributeRow
        {
            /// <summary>The stored values of EffectiveStatus (those of AttributeStatus).</summary>
            public enum AttrStatus
            {
                Disabled = AttributeStatus.Disabled,
                Inactive = AttributeStatus.Inactive,
                Active = AttributeStatus.Active,
            }

            public AttributeDataType DataTypeEnum => (AttributeDataType)this.DataType;

            public AttributeStatus EffectiveStatusEnum => (AttributeStatus)this.EffectiveStatus;
        }
    }
}
