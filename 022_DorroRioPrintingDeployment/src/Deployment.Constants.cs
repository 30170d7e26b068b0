/*
 * Enums for EPS management actions, maintenance-mode actions and controller version kinds, with
 * implicit values from zero.
 */
namespace DorroRio.Printing.Deployment
{
    public enum EpsManagementActions
    {
        Run,
        Stop,
        Restart
    }

    public enum MaintModeAction
    {
        Start,
        Stop,
        Run,
        Restart
    }

    public enum EpsControllerVersion
    {
        Legacy,

        MaintenanceFileVersion
    }
}
