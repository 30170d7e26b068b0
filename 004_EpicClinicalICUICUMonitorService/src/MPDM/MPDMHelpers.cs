/*
 * Builds screen identifiers tagged with a manager's hash code and recovers the plain identifier
 * from them; both methods use the same separator.
 */
using System;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services.MPDM
{
    public static class MPDMHelpers
    {
        private static readonly string MPDM_SCREEN_IDENTIFIER_SEPARATOR = "|MPDM:";
        private static readonly string MPDM_SCREEN_IDENTIFIER_PATTERN = "{0}" + MPDM_SCREEN_IDENTIFIER_SEPARATOR + "{1}";

        public static string CreateMPDMScreenIdentifier(string screenIdentifier, MultiPatientDataManager manager)
        {
            // For example, "Vitals" with hash code 42 gives "Vitals|MPDM:42".
            return (string.Format(MPDM_SCREEN_IDENTIFIER_PATTERN, screenIdentifier, manager.GetHashCode()));
        }

        public static bool GetScreenIdentifierFromMPDMScreenIdentifier(string MPDMScreenIdentifier, out string screenIdentifier)
        {
            screenIdentifier = null;
            // Without the separator, the method returns false and the output stays null.
            if (MPDMScreenIdentifier.Contains(MPDM_SCREEN_IDENTIFIER_SEPARATOR) == false)
            {
                return (false);
            }

            // Keeps only the text before the first separator, so "Vitals|MPDM:42" yields "Vitals".
            screenIdentifier = MPDMScreenIdentifier.Split(new string[] { MPDM_SCREEN_IDENTIFIER_SEPARATOR }, StringSplitOptions.None)[0];
            return (true);
        }
    }
}
