/*
 * Two view styles with implicit values: AverageTime is 0 and ExceptionPercentage is 1.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum ViewStyle
    {
        AverageTime,
        ExceptionPercentage
    }
}
