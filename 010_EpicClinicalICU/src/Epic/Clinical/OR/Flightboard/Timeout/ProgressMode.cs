/*
 * Timeout progress modes numbered one to four; zero names no member.
 */
namespace Epic.Clinical.OR.Flightboard.Timeout
{
    public enum ProgressMode
    {
        Right = 1,
        Left = 2,
        None = 3,
        ActiveOnly = 4
    }
}
