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
        // Names its callers in other versions use: numeric data as Double and Int32, timestamps
        // as DateTime, and IDs.
        Double = Numeric,
        DateTime = Timestamp,
        Int32 = Numeric,
        ID = 3
    }
}
