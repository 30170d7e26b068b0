using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.XPath;
using DorroRio.Extensions;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Container class for time-based settings.
    /// </summary>
    [Serializable]
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class TimeInfo
    {
        private const string NormalizedToday = "T";
        private const string NormalizedTodayFull = "TODAY";
        private const string NormalizedNow = "N";
        private const string NormalizedNowFull = "NOW";
        private const string NormalizedHour = "H";
        private const string NormalizedHourFull = "HOUR";
        
        /// <summary>
        /// Forward map used for output. Only Minute and Hour have tokens, so TryGetNormalizedToken
        /// returns false for any other TimeShortcuts value. Minute writes "N", not "T".
        /// </summary>
        private static readonly Dictionary<TimeShortcuts, string> ShortcutToNormalizedToken = new Dictionary<TimeShortcuts, string>
            {
                {TimeShortcuts.Minute, NormalizedNow},
                {TimeShortcuts.Hour, NormalizedHour}
            };
        /// <summary>
        /// Reverse map used for parsing. Both "T" and "TODAY" map to Minute, so reading "T" and
        /// writing it back gives "N": the token does not survive a round trip.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private static readonly Dictionary<string, TimeShortcuts> NormalizedTokenToShortcut = new Dictionary<string, TimeShortcuts>
            {
                {NormalizedNow, TimeShortcuts.Minute},
                {NormalizedHour, TimeShortcuts.Hour},

                // for backwards compatibility, we will also allow these alternate ways to phrase the shortcut
                {NormalizedNowFull, TimeShortcuts.Minute},
                {NormalizedToday, TimeShortcuts.Minute},
                {NormalizedTodayFull, TimeShortcuts.Minute},
                {NormalizedHourFull, TimeShortcuts.Hour}
            }; 

        /// <summary>
        /// Attempts to retrieve the normalized i.e., 'serialized' name of a time shortcut
        /// </summary>
        /// <param name="shortcut">The shortcut to look up.</param>
        /// <param name="normalizedToken">When this method returns, contains normalized text of the shortcut, if the specified 
        /// shortcut was found; otherwise, the value of <paramref name="normalizedToken"/> is set to null.  
        /// This parameter is passed uninitialized.</param>
        /// <returns>true if <see cref="TimeShortcuts"/> <paramref name="shortcut"/> was found; otherwise, false. </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool TryGetNormalizedToken(TimeShortcuts shortcut, out string normalizedToken)
        {
            // The out value is null when the shortcut has no entry.
            return ShortcutToNormalizedToken.TryGetValue(shortcut, out normalizedToken);
        }
        /// <summary>
        /// Attempts to retrieve the enum member of a normalized time shortcut token
        /// </summary>
        /// <param name="normalizedToken">The string representation of the shortcut to look up.</param>
        /// <param name="shortcut">When this method returns, contains the enum member of the matching shortcut, if found; otherwise
        /// the enum default. This parameter is passed uninitialized.</param>
        /// <returns>true if the value of the <paramref name="normalizedToken"/> parameter was found; otherwise, false.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool TryGetShortcut(string normalizedToken, out TimeShortcuts shortcut)
        {
            // Lookup uses the default ordinal comparer, so "now" does not match "NOW". A null
            // token throws ArgumentNullException instead of returning false.
            return NormalizedTokenToShortcut.TryGetValue(normalizedToken, out shortcut);
        }
    }
}
