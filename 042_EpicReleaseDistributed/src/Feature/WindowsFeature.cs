/*
 * Copies the Name, DisplayName and Installed properties of a PowerShell feature object into a
 * read-only object.
 */
using Epic.Release.Remoting;

namespace Epic.Release.Distributed.Feature
{
    internal class WindowsFeature : IWindowsFeature
    {
        public WindowsFeature(System.Management.Automation.PSObject psWindowsFeature)
        {
            // The PowerShell property names come from nameof, so renaming a property here changes
            // which PowerShell property is read.
            Name = RehydrationHelper.GetPropertyOrDefault<string>(psWindowsFeature, nameof(Name));
            DisplayName = RehydrationHelper.GetPropertyOrDefault<string>(psWindowsFeature, nameof(DisplayName));
            Installed = RehydrationHelper.GetPropertyOrDefault<bool>(psWindowsFeature, nameof(Installed));
        }

        public string Name
        {
            get;
        }

        public string DisplayName
        {
            get;
        }

        public bool Installed
        {
            get;
        }
    }
}
