using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;

using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Holds arbitrary config files by relative path and content, for comparison alongside the
    /// other configurations.
    /// </summary>
    [Serializable]
    public class UndefinedConfigFilesConfig
    {
        [Serializable]
        public class ConfigFiles
        {
            public string RelativePath { get; set; }

            /// <summary>
            /// Content is marked as sensitive configuration data.
            /// </summary>
            [SensitiveConfigurationData]
            public string Content { get; set; }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var otherConfigFile = obj as ConfigFiles;
                if (otherConfigFile == null)
                {
                    return false;
                }

                // Content is compared ignoring case, so files that differ only in letter case
                // count as equal. The hash uses the same comparer to stay consistent.
                return ((EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.RelativePath, otherConfigFile.RelativePath, false)) && // Path search is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Content, otherConfigFile.Content, false))); // Case insensitive.
            }

            /// <summary>
            /// Serves as a hash function for a particular type. 
            /// </summary>
            /// <returns>A hash code for the current <see cref="System.Object"/>.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.RelativePath),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Content));
            }
        }

        /// <summary>
        /// Files may be null; equality and hashing go through EqualityHelper instead of
        /// dereferencing the array directly.
        /// </summary>
        public ConfigFiles[] Files { get; set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
        public override bool Equals(object obj)
        {
            var that = obj as UndefinedConfigFilesConfig;
            if (that == null)
            {
                return false;
            }

            return EqualityHelper.AreEnumerablesEqual(this.Files, that.Files, false);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current <see cref="System.Object" />.</returns>
        public override int GetHashCode()
        {
            return EqualityHelper.SafeGetCollectionHashCode(null, this.Files);
        }
    }
}
