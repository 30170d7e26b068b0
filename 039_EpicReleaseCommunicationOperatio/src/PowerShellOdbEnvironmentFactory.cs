using System;
using System.Management.Automation;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>Makes an OdbEnvironment of what a PowerShell parameter was given: an OdbEnvironment, or any object with its properties.</summary>
    public class PowerShellOdbEnvironmentFactory : IPowerShellOdbEnvironmentFactory
    {
        public PowerShellOdbEnvironmentFactory(IOdbEnvironmentFactory factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException(nameof(factory));
            }
        }

        public OdbEnvironment Create(PSObject input)
        {
            return input?.BaseObject as OdbEnvironment ?? (OdbEnvironment)input;
        }
    }
}
