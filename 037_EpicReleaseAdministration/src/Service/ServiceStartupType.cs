/*
 * Lists service startup types; Unknown is zero, the enum's default value.
 */
namespace Epic.Release.Administration.Service
{
    public enum ServiceStartupType
    {
        Unknown = 0,
        Disabled,
        Manual,
        Automatic,
        AutomaticDelayedStart
    }
}
