namespace Epic.EnterpriseMonitoring.ApplicationData 
{
    /// <summary>
    /// The type of data stored in an attribute.
    /// </summary>
    public enum AttributeDataType
    {
        /// <summary>
        /// Attribute contains numeric data; for example, load percentage or number of records.
        /// </summary>
        Numeric,

        /// <summary>
        /// Attribute contains data of string type.
        /// </summary>
        String,

        /// <summary>
        /// Attribute contains a timestamp; for example, Date and Time.
        /// </summary>
        Timestamp,
        // Members its callers in other versions use.
        Double,
        DateTime,
        Int32,
        ID
    }
}
