/*
 * Toast notification configuration types; it has one member, valued two.
 */
namespace Epic.Clinical.ICU
{
    public enum ToastNotificationConfigurationType
    {
        RealTimeLocationService = 2
    }
}
