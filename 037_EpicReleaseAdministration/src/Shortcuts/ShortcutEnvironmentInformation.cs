using System;
using System.Collections.Generic;

namespace Epic.Release.Administration.Shortcuts
{
    /// <summary>
    /// The environments an application gets one shortcut each for: each entry is the environment's identifier as
    /// the application takes it on its command line, which also names the shortcut.
    /// </summary>
    [Serializable]
    public class ShortcutEnvironmentInformation
    {
        public ShortcutEnvironmentInformation()
        {
        }

        public ShortcutEnvironmentInformation(IReadOnlyList<string> environmentIdNames)
        {
            EnvironmentIdNames = environmentIdNames ?? throw new ArgumentNullException(nameof(environmentIdNames));
        }

        public IReadOnlyList<string> EnvironmentIdNames { get; set; } = new List<string>();
    }
}
