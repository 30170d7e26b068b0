/*
 * Ping outcomes on distinct bits: Up is 1, Down is 2 and Unknown is 4. Zero has no name.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum ListenerPingStatus
    {
        Up = 1,

        Down = 2,

        Unknown = 4
    }
}
