/*
 * Lists the operations a caller can request against a service.
 */
namespace Epic.Release.Administration.Service
{
    public enum ServiceOperationCommand
    {
        Start,
        Stop,
        Restart,
        Terminate,
        Resume,
        Enable,
        Disable
    }
}
