using System.Management.Automation;

namespace Epic.Release.Commands
{
    /// <summary>
    /// Base of the ECSM cmdlets that are named so they can be invoked remotely by name (Verb + UsingVerbSeparator +
    /// Noun); the shared noun names live here.
    /// </summary>
    public abstract class EcsmCommandBase : PSCmdlet
    {
        /// <summary>Joins a cmdlet's verb and noun into the name it is invoked by.</summary>
        public const string UsingVerbSeparator = "-";

        /// <summary>Noun of the cmdlets that hold the proxy server settings ECSM uses for its requests.</summary>
        public const string ProxySettingsCommandSet = "ECSMProxySetting";
    }
}
