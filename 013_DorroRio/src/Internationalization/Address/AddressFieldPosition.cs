namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// The row of a two-column address layout a field stands on (read as a number from the
    /// settings file); NotUsed when the field is not in a two-column row.
    /// </summary>
    public enum AddressFieldPosition
    {
        NotUsed = -1,
    }
}
