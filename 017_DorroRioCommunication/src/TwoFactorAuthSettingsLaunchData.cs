using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Keeps track of data the client needed to (potentially) launch the 2FA settings
    /// Put this data in a session and then launch the client.  On the client startup, we look for a 
    /// session with this name and data.  If data is present, we launch our 2FA settings
    /// </summary>
    [Serializable]
    public class TwoFactorAuthSettingsLaunchData
    {
        /// <summary>
        /// The writer of the session and the client at startup must both use this exact name, or
        /// the launch data is never found.
        /// </summary>
        public const string SESSION_KEY = "TwoFactorAuthSettings";

        /// <summary>
        /// If true, the client will attempt to launch the two factor settings form
        /// (limits launch to once per workstation, at very first log in - even if the user
        /// decides not to set up the two factor)
        /// </summary>
        public bool ShouldLaunchActivity { get; set; }
    }
}
