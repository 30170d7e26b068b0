namespace DorroRio.Extensions
{
    /// <summary>
    /// Extension methods for using Regex.
    /// </summary>
    public static class RegexExtensions
    {
        /// <summary>
        /// Gets a string containing all the alpha numeric characters.
        /// </summary>
        /// <param name="alphaOnly">If true, omit 0-9 from the result. Otherwise, include them in the result.</param>
        /// <param name="casing">Determines the casing of the string of characters.</param>
        /// <returns>A string containing alpha numeric characters.</returns>
        public static string WordCharacters(bool alphaOnly, WordCharactersStringCasing casing)
        {
            // Starts as null because += on a null string yields just the appended text, so
            // LowercaseOnly begins directly with the lowercase ranges.
            string letters = null;

            if (casing != WordCharactersStringCasing.LowercaseOnly)
            {
                // These are ranges such as A-Z, so the result only means a set of letters when
                // placed inside a regex character class [...].
                letters = "A-ZÀ-ÖØ-ÞŠŒŽŸ";
            }

            if (casing != WordCharactersStringCasing.UppercaseOnly)
            {
                letters += "a-zß-öø-ÿƒšœž";
            }

            if (!alphaOnly)
            {
                // Digits always go last. Example: Both with alphaOnly false gives uppercase
                // ranges, then lowercase ranges, then 0-9.
                letters += "0-9";
            }

            return letters;
        }

        /// <summary>
        /// Result option for the WordCharacters method.
        /// </summary>
        public enum WordCharactersStringCasing
        {
            /// <summary>
            /// Return both uppercase and lowercase characters.
            /// </summary>
            Both,

            /// <summary>
            /// Return uppercase characters only.
            /// </summary>
            UppercaseOnly,

            /// <summary>
            /// Return lowercase characters only.
            /// </summary>
            LowercaseOnly,
        }
    }
}
