namespace Epic.Release.Communication.OperationalDatabase.Search
{
    /// <summary>
    /// A Simplified "record" of a department
    /// </summary>
    public class SimpleDepartment
    {
        /// <summary>
        /// A simple get-set property containing the Department Internal ID Number
        /// </summary>
        public string InternalId { get; set; }

        /// <summary>
        /// The department's title
        /// </summary>
        public string Title { get; set; }
    }
}
