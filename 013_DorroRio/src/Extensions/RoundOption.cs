namespace DorroRio.Extensions
{
    /// <summary>
    /// How a number is rounded.
    /// </summary>
    public enum RoundOption
    {
        RoundStandard = 0,
        RoundDown = 1,
        RoundUp = 2,
    }
}
