namespace Epic.Telemedicine
{
    /// <summary>
    /// Constants for cross organization versions.
    /// </summary>
    public static class CrossOrgVersion
    {
        /// <summary>
        /// Version to allow n0 and n5 participant statuses as valid values.
        /// </summary>
        public static float ALLOW_ADDITIONAL_STATUSES = 1.1f;
    }
}
