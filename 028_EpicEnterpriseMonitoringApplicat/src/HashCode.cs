using System;
using System.Collections;
using System.Text;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Helps create a hash codes that are more deterministic than those based on references
    /// where we want fields to determine equality (ie in testing).
    /// </summary>
    public static class HashCode
    {
        /// <summary>
        /// Null fields are skipped, so Create(a, null, b) equals Create(a, b). Example: Create(1,
        /// 2) hashes the string "^1^2".
        /// </summary>
        public static int Create(params object[] fields)
        {
            return GetEnumerableHash(fields, '^');
        }

        private static int GetEnumerableHash(IEnumerable enumerable, char delimiter)
        {
            var collectionString = new StringBuilder();

            foreach (var field in enumerable)
            {
                // Null fields are just skipped
                // The total hash code is not affected by null fields.
                if (field == null) continue;

                // The delimiter separates each field in top level and in nested collections.
                collectionString.Append(delimiter);

                // Enumerable fields get a nested collection with a different
                // delimiter. This way values are not accidentally merged together.
                var hash = (field is IEnumerable intField) ? GetEnumerableHash(intField, (char)(delimiter + (char)1)) : field.GetHashCode();
                collectionString.Append(hash);
            }
            return collectionString.ToString().GetHashCode();
        }

    }
}
