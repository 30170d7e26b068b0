namespace Epic.Release.Administration
{
    /// <summary>
    /// Legacy starts at 1, so a default value of 0 matches no member, and Payload is 2.
    /// </summary>
    public enum SchemaVersion
    {
        /// <summary>
        /// Since the original Schema, data elements have come and gone, but are largely the same.  This schema
        /// type defines the original schema.
        /// </summary>
        Legacy = 1,

        /// <summary>
        /// XmlPayload was introduced to manage more of the components in a package.  As of RELEASE 10 (SM-KB 2014),
        /// this schema version is the current.
        /// </summary>
        Payload
    }
}
