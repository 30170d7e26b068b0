/*
 * Two dialog-timeout choices; Default is 0, so an unassigned value falls back to it.
 */
using System.ComponentModel;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public enum PersistenceDialogTimeoutBehavior
    {
        [Description("Default")]
        Default = 0,
        [Description("Show login form")]
        ShowLoginForm = 1,
    }
}
