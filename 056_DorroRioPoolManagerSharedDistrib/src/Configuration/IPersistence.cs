/*
 * Read-only persistence settings exposed only through getters. The start and stop times are plain
 * strings with no parsing here, and the nullable counts and intervals separate unset values from
 * zero.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public interface IPersistence
    {
        string AutoStartTime { get; }        
        string AutoStopTime { get; }        
        bool Enable { get; }        
        bool HideCancelLaunchButton { get; }        
        bool HideReconnectLaunchOkButton { get; }        
        int? MaxFailedAttempts { get; }        
        int? MaximumDelay { get; }
        string ReconnectDialogOverride { get; }        
        int? DisconnectInterval { get; }
        bool DisconnectWhenIdle { get; }
        PersistenceDialogTimeoutBehavior DialogTimeoutBehavior { get;  }
    }
}
