using Epic.Release.Distributed.Actions.IO;
using Epic.Release.Administration.Shortcuts;

namespace Epic.Release.Distributed.Actions.Administration.Environments
{
    /// <summary>
    /// Model for creating an ApplicationEnvironmentShortcut that works on VPS for discovery by Satellite where the target needs to be resolved at install time
    /// and is to be included with an application's environment variables.
    /// </summary>
    public class LocatedTargetApplicationEnvironmentParameterShortcutModel : LocatedTargetShortcutModel
    {
        /// <summary>
        /// Environment information for the application's environment to add to shortcut.
        /// </summary>
        public ShortcutEnvironmentInformation ShortcutEnvironmentInformation
        {
            // This must be set: the factory passes it to a constructor that throws
            // ArgumentNullException on null.
            get;
            set;
        }
    }
}
