using System.Management.Automation;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>
    /// Creates an instance of an <see cref="OdbEnvironment"/> that represents the <paramref name="input"/>
    /// that is a PowerShell Object.
    /// </summary>
    public interface IPowerShellOdbEnvironmentFactory
    {
        /// <summary>
        /// Creates a new <see cref="OdbEnvironment"/> that represents the specified <paramref name="input"/>.
        /// </summary>
        OdbEnvironment Create(PSObject input);
    }
}
