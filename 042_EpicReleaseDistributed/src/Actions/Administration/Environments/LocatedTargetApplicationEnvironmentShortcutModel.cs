using Epic.Release.Distributed.Actions.IO;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Actions.Administration.Environments
{
    /// <summary>
    /// Model for creating an ApplicationEnvironmentShortcut that works on VPS for discovery by Satellite where the target needs to be resolved at install time
    /// and is to be included with an application's environment variables.
    /// </summary>
    [Obsolete("Use LocatedTargetApplicationEnvironmentParameterShortcutModel instead. Remove this class when we expect customers to have no active Satellite data from earlier than Kuiper February 2020.")]
    public class LocatedTargetApplicationEnvironmentShortcutModel : LocatedTargetShortcutModel
    {
        /// <summary>
        /// Environment information Id Names used for grabbing environment variables for the shortcut.
        /// </summary>
        public IReadOnlyList<string> EnvironmentIdNames
        {
            // The creator's constructor wraps these names into ShortcutEnvironmentInformation. The
            // factory passes this model itself as both the shortcut input and the target file
            // info.
            get;
            set;
        }
    }
}
