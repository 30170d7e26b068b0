/*
 * Paper sources selectable as a printer's default tray, valued 0 through 5.
 */
namespace DorroRio.Printing.Deployment
{
    public enum PrintQueueTray
    {
        AutoSelect = 0,
        Tray1 = 1,
        Tray2 = 2,
        Tray3 = 3,
        Tray4 = 4,
        ManualFeed = 5
    }
}
