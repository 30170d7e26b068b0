/*
 * Identifies an update by an id made of C or E followed by at least seven digits, optionally
 * followed by "-" and a product name, together with a parent major.minor version and a locale. The
 * constructor validates and splits the name, derives a numeric update number used only for
 * sorting, and fills in a default locale; callers can then only read the properties. Equality
 * ignores case and uses just the id, locale and product name, while ordering also depends on the
 * parent version.
 */
using Epic.Release.Data;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Epic.Release.Versioning
{
    [Serializable]
    public class Update : IEquatable<Update>, IComparable<Update>
    {
        public const string DefaultLocale = "en-US";

        /// <summary>
        /// Matched ignoring case. UpdateId captures the letter and digits, and ProductName captures
        /// everything after the first hyphen.
        /// </summary>
        private const string UpdateIdPattern = @"^(?<UpdateId>(?:C|E)\d{7,})(?:\-(?<ProductName>.+))?$";
        private const RegexOptions UpdateIdOptions = RegexOptions.IgnoreCase;

        public Update(string name, Version parentVersion) : this(name, parentVersion, "") { }

        public Update(string name, Version parentVersion, string locale) : this(name, null, parentVersion, locale) { }

        [Newtonsoft.Json.JsonConstructor]
        public Update(string name, string productName, Version parentVersion, string locale)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (parentVersion == null)
                throw new ArgumentNullException("parentVersion");
            // The parent version must be exactly major.minor, such as new Version(10, 2); 10.2.0
            // is rejected.
            if (parentVersion.Revision != -1)
                throw new ArgumentOutOfRangeException("parentVersion", "The revision version of the parent version must be -1 (undefined)");
            if (parentVersion.Build != -1)
                throw new ArgumentOutOfRangeException("parentVersion", "The build version of the parent version must be -1 (undefined)");

            Match match = Regex.Match(name, UpdateIdPattern, UpdateIdOptions);
            if (!match.Success)
                throw new ArgumentException("The update name given was in an incorrect format.", "name");
            // The stored name is the uppercased id without any product suffix, so "e1234567-Foo"
            // becomes "E1234567".
            this.Name = match.Groups["UpdateId"].Value.ToUpper();
            // A product name passed in must match the one in the name, ignoring case, or
            // ArgumentException is thrown. Without one, the product from the name is used if
            // present.
            if (!string.IsNullOrEmpty(productName))
            {
                if (match.Groups["ProductName"].Success
                    && !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, productName, match.Groups["ProductName"].Value, true))
                {
                    throw new ArgumentException($"The update name contains a product different than the product name. Update name: {name}, Product name: {productName}");
                }
                this.ProductName = productName;
            }
            else if (match.Groups["ProductName"].Success)
            {
                this.ProductName = match.Groups["ProductName"].Value;
            }
            this.ParentVersion = parentVersion;
            // Skips as many leading characters of the id as the parent major has digits, letter
            // included. For major 10 and "E1234567" this drops "E1" and parses 234567, giving a
            // sort version of 10.minor.234567. A digit string too long for an int fails TryParse
            // and raises ArgumentException.
            string number = this.Name.Substring(parentVersion.Major.ToString().Length);
            if (!Int32.TryParse(number, out int updateNumber))
            {
                throw new ArgumentException("The name does not contain a valid update number.", "name");
            }
            this._sortVersion = new Version(parentVersion.Major, parentVersion.Minor, updateNumber);
            if (string.IsNullOrEmpty(locale))
            {
                this.Locale = Update.DefaultLocale;
            }
            else
            {
                this.Locale = locale;
            }
        }

        public string Name { get; private set; }
        public Version ParentVersion { get; private set; }
        public string Locale { get; private set; }
        public string ProductName { get; private set; }

        private Version _sortVersion;
        /// <summary>
        /// Uses the constructor's pattern, so an id with a product suffix also counts as valid.
        /// </summary>
        public static bool IsUpdateIdValid(string updateId)
        {
            return Regex.IsMatch(updateId, UpdateIdPattern, UpdateIdOptions);
        }
        public int CompareTo(Update other)
        {
            bool shortCircuitComparison;

            if (EqualityHelper.AreReferenceEqualOrNull(this, other, out shortCircuitComparison))
            {
                return (shortCircuitComparison ? 0 : 1);
            }
            // Ids with different leading letters compare as whole strings, so every C update sorts
            // before every E update. Otherwise the sort version decides, then the product name,
            // then the locale, with the strings compared ignoring case.
            if (this.Name[0] != other.Name[0])
            {
                return StringComparer.OrdinalIgnoreCase.Compare(this.Name, other.Name);
            }
            int sortVersionComparison = this._sortVersion.CompareTo(other._sortVersion);
            if (sortVersionComparison != 0)
            {
                return sortVersionComparison;
            }
            int productComparison = EqualityHelper.CompareStrings(StringComparer.OrdinalIgnoreCase, this.ProductName, other.ProductName, true);
            if (productComparison != 0)
            {
                return productComparison;
            }
            return StringComparer.OrdinalIgnoreCase.Compare(this.Locale, other.Locale);
        }

        public bool Equals(Update other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return this == (obj as Update);
        }

        /// <summary>
        /// Hashes the same three fields with the same case-insensitive comparer that == uses, so
        /// equal updates hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Name == null)
            {
                return 0;
            }
            return EqualityHelper.CompositeHashCode(StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name), StringComparer.OrdinalIgnoreCase.GetHashCode(this.Locale),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.ProductName));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} ({1})", this.Name, this.Locale);
        }

        /// <summary>
        /// ParentVersion and the sort version play no part here, so two updates with the same id,
        /// locale and product are equal even under different parent versions.
        /// </summary>
        public static bool operator ==(Update left, Update right)
        {
            bool shortCircuitComparison;

            if (EqualityHelper.AreReferenceEqualOrNull(left, right, out shortCircuitComparison))
            {
                return shortCircuitComparison;
            }

            return StringComparer.OrdinalIgnoreCase.Equals(left.Name, right.Name) && StringComparer.OrdinalIgnoreCase.Equals(left.Locale, right.Locale) &&
                EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, left.ProductName, right.ProductName, true);
        }

        public static bool operator !=(Update left, Update right)
        {
            return !(left == right);
        }
    }
}
