using System.ComponentModel;

namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public enum CredentialMode
    {
        /// <summary>
        /// Values start at 1, so an unset (0) mode matches no member.
        /// </summary>
        [Description("Use provided Windows account")]
        UseProvidedAccount = 1,
        [Description("Use Windows passthrough")]
        UsePassthrough = 2,
        [Description("Prompt user for Windows credentials")]
        PromptUserForCredentials = 3,
        [Description("Use Windows automatic logon credentials")]
        UseAutoLogonCreds = 4,

        // The names the registry writer of another version gives the same modes (its "always use this account" mode,
        // the Windows passthrough that becomes RDSH token passthrough, the interactive sign-in whose credentials
        // may be cached): each keeps its mode's number, which is what the serialized settings hold.
        UsePresetCredentials = UseProvidedAccount,
        TokenSso = UsePassthrough,
        SmartCardInteractive = PromptUserForCredentials,
    }
}
