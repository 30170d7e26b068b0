namespace Epic.Clinical.ICU
{
    /// <summary>
    /// Lookup method to determine/match patient identity
    /// </summary>
    public enum PatientLookupMethod
    {
        /// <summary>
        /// The only negative value; it marks a patient chosen by hand rather than matched by
        /// location.
        /// </summary>
        UserSelect = -1,
        Bed = 0,
        OperatingRoom =1,
        Next = 2,
        Admitted = 3
    }
}
