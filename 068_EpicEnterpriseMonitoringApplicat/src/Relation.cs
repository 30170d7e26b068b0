namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Values are distinct bits, so relations like less-or-equal can combine.
    /// </summary>
    public enum Relation
    {
        LessThan = 1,
        GreaterThan = 2,
        Equal = 4,
        NotEqual = 8,
        // Members its callers in other versions use.
        GreaterThanOrEqual = 0x10,
        LessThanOrEqual = 0x20
    }
}
