using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// This will "Enabled" weblaunch to invoke Site Verification at Logon
    /// as well as hold parameters we can pass without introducting new
    /// command line parameters.  Check out the SESSION_KEY constant for
    /// the key used by the client to indicate if the "EpicCareLink" command
    /// was executed on the server, and how to execute that script.
    /// </summary>
    [Serializable()]
    public class SiteVerifAutolaunchData
    {
        /// <summary>
        /// The session key to identify if EpicCareLink was executed and
        /// pull the intructions to invoke it.
        /// </summary>
        public const string SESSION_KEY = "EpicCareLinkSiteVerification";

        /// <summary>
        /// Determines if the site verification launch pad should be initialized
        /// and waiting for button presses.
        /// </summary>
        public bool ShowSiteVerif { get; set; }

        /// <summary>
        /// Determines if the site verification page should be shown
        /// to the user regardless if there is a site match.
        /// </summary>
        public bool ForceSiteVerif { get; set; }
    }
}
