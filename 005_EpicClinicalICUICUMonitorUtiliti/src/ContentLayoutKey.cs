/*
 * Gives a pair of environment and content layout identifiers value equality, so two separately
 * built keys holding the same strings compare equal and hash alike, for example when used as
 * dictionary keys. Equals, GetHashCode and both operators compare the two strings ordinally, and
 * either string may be null.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// ContentLayoutKey stores enough information to identify a ContentLayout.
    /// </summary>
    public class ContentLayoutKey
    {
        public string EnvironmentID { get; set; }
        public string ContentLayoutID { get; set; }

        /// <summary>
        /// Hashes exactly the two strings that Equals compares, so equal keys always produce equal
        /// hashes.
        /// </summary>
        public override int GetHashCode() => new Tuple<string, string>(EnvironmentID, ContentLayoutID).GetHashCode();

        public override bool Equals(object obj)
        {
            ContentLayoutKey contentLayoutKey = obj as ContentLayoutKey;
            if (contentLayoutKey == null)
            {
                return false;
            }

            if (EnvironmentID != contentLayoutKey.EnvironmentID)
            {
                return false;
            }

            if (ContentLayoutID != contentLayoutKey.ContentLayoutID)
            {
                return false;
            }

            return true;
        }

        public static bool operator != (ContentLayoutKey key1, ContentLayoutKey key2) => !(key1 == key2);

        public static bool operator == (ContentLayoutKey key1, ContentLayoutKey key2)
        {
            // Casting to object avoids re-entering this operator; two nulls are equal, while null
            // and a key are not.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }

            // Equals returns false when key2 is null, so a key never equals null.
            return key1.Equals(key2);
        }
    }
}
