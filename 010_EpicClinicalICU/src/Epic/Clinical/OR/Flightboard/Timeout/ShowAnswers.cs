/*
 * Timeout answer visibility options numbered from one; zero names no member.
 */
namespace Epic.Clinical.OR.Flightboard.Timeout
{
    public enum ShowAnswers
    {
        Yes = 1,
        No = 2,
        AlwaysHide = 3
    }
}
