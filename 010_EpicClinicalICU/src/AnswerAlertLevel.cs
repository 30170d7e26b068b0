/*
 * Answer alert levels with spaced values, Stop lowest, NotAnswered highest.
 */
namespace Epic.Clinical.ICU
{
    public enum AnswerAlertLevel
    {
        Stop = 10,
        Yield = 20,
        NoAlert = 100,
        NotAnswered = 200
    }
}
