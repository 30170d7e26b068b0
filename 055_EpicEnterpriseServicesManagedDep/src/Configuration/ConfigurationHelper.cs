/*
 * Offers value comparisons for config objects: a null-aware wrapper around Equals, an array check
 * built on that wrapper, and an XML comparison that serializes both objects through
 * ConfigurationHelper<T> and compares the resulting text. IsEqual relies on each type's own Equals
 * override, while IsEqualXml compares the exact serialized form, so the two can disagree.
 */
using System;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    internal static class ConfigurationHelper
    {
        #region Common Comparison Functions
        internal static bool IsEqual<T>(T left, T right)
        {
            if ((left == null) != (right == null))
            {
                return false;
            }

            if (left == null)
            {
                // Both are nulls.
                return true;
            }

            return left.Equals(right);
        }

        /// <summary>
        /// Each left element only needs a match somewhere in right, and a match can be reused, so
        /// arrays of equal length such as [a, a, b] and [a, b, b] count as having the same
        /// elements. The cost grows with the product of the two lengths.
        /// </summary>
        internal static bool HasSameElements<TElement>(TElement[] left, TElement[] right)
        {
            if ((left == null) != (right == null))
            {
                return false;
            }

            if (left == null)
            {
                return true;
            }

            if (left.Length != right.Length)
            {
                return false;
            }

            foreach (TElement l in left)
            {
                bool found = false;
                foreach (TElement r in right)
                {
                    if (ConfigurationHelper.IsEqual<TElement>(l, r))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Compares the config XML created from both objects.
        /// </summary>
        /// <param name="left">left side object to be compared equal with the right</param>
        /// <param name="right">right side object to be compared equal with the left.</param>
        internal static bool IsEqualXml<T>(T left, T right)
        {
            // The helper is built by reflection with an empty root path and file name, and only
            // ConvertToXml is used, so no file is touched. T must be a reference type, or
            // MakeGenericType throws ArgumentException.
            var helper = (IXmlConfigurationHelper)Activator.CreateInstance(
                typeof(ConfigurationHelper<>).MakeGenericType(new Type[] { typeof(T) }),
                new object[] { string.Empty, string.Empty });

            // A null argument fails the cast inside the interface method and throws
            // ArgumentException.
            XmlDocument leftXml = helper.ConvertToXml(left);
            XmlDocument rightXml = helper.ConvertToXml(right);

            // This is an ordinal comparison, so paths that differ only in case, which the config
            // classes' Equals treat as equal, make this return false.
            return leftXml.OuterXml == rightXml.OuterXml;
        }
    }
}
