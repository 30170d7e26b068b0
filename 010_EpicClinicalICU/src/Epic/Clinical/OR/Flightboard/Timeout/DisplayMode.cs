/*
 * Timeout display modes numbered from one; default zero names no member.
 */
namespace Epic.Clinical.OR.Flightboard.Timeout
{
    public enum DisplayMode
    {
        Summary = 1,
        QuestionByQuestion = 2,
        ActiveOnly = 3
    }
}
