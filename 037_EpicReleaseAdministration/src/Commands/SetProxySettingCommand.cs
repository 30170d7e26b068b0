using System.Management.Automation;
using Epic.Release.Commands;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Commands
{
    /// <summary>
    /// Sets proxy server information that ECSM Admin will use for all its requests
    /// </summary>
    [Cmdlet(VerbsCommon.Set, ProxySettingsCommandSet, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(void))]
    public class SetProxySettingCommand : EcsmCommandBase
    {
        /// <summary>
        /// The noun is the shared ProxySettingsCommandSet constant. CommandName joins it with
        /// UsingVerbSeparator rather than a hyphen.
        /// </summary>
        private const string CmdletVerb = VerbsCommon.Set;
        private const string CmdletNoun = ProxySettingsCommandSet;

        /// <summary>
        /// The name of the command to invoke remotely
        /// </summary>
        public static readonly string CommandName = CmdletVerb + UsingVerbSeparator + CmdletNoun;
    }
}
