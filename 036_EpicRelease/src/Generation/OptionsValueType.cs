namespace Epic.Release.Generation
{
    /// <summary>
    /// Which part of an enumeration a generated select list offers.
    /// </summary>
    public enum OptionsValueType
    {
        /// <summary>The enumeration's values.</summary>
        Values
    }
}
