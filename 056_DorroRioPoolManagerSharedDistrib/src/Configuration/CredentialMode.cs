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
    }
}
