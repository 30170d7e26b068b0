/*
 * Four ways to label a resource, with implicit values 0 to 3.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum ResourceNameStyle
    {
        DisplayNameOnly,
        FullNameOnly,
        DisplayPlusFull,
        DisplayPlusPath
    }
}
