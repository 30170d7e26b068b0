using System;
using System.Text;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Provides base64 encoded username with password.
    /// </summary>
    [Serializable]
    [XmlType("usernameWithPassword")]
    public class UsernameWithPassword
    {
        /// <summary>
        /// A stored password starting with this prefix is taken as AES encrypted and is not read as
        /// base64.
        /// </summary>
        [XmlIgnore]
        private const string EncryptedPasswordPrefix = "_";

        /// <summary>
        /// The type:username pair that will be matched against.
        /// </summary>
        [XmlAttribute("name")]
        public string TypeAndName
        {
            get
            {
                // An empty user type is written back as "local", so a bare name reads back as
                // "local:name".
                return UserType == string.Empty ?
                    "local:" + Name :
                    UserType + ":" + Name;
            }
            set
            {
                // Splits on the first colon only; the type is trimmed and lower-cased. For example
                // " OS :bob" gives type "os" and name "bob".
                var i = value.IndexOf(':');
                if (i >= 0)
                {
                    UserType = value.Remove(i).Trim().ToLower();
                    Name = value.Substring(i + 1).Trim();
                }
                else
                {
                    // With no colon the name is kept untrimmed and the type is left empty.
                    UserType = string.Empty;
                    Name = value;
                }
            }
        }

        /// <summary>
        /// The base64 encoded password.
        /// </summary>
        [XmlAttribute("password")]
        [SensitiveConfigurationData]
        public string Base64Password
        {
            get
            {
                // Always writes the plain password as base64, even when the value read in was
                // encrypted.
                var passwordBytes = Encoding.UTF8.GetBytes(Password);
                return Convert.ToBase64String(passwordBytes);
            }
            set
            {
                try
                {
                    // Encrypted values are held aside until the AES key is known;
                    // SetDecryptPassword turns them into Password.
                    if (!String.IsNullOrEmpty(value) && IsPasswordEncrypted(value))
                    {
                        UnknownPassword = value; // Decrypt it after key is fetched from protected store, in GetUser for OS users and GetServiceLogonUser for service users
                    }
                    else
                    {
                        // A null value makes FromBase64String throw, so the catch below leaves
                        // Password empty.
                        var passwordBytes = Convert.FromBase64String(value);
                        Password = Encoding.UTF8.GetString(passwordBytes);
                    }
                }
                catch (Exception) //illegal bytes to string
                {
                    // Input that is not valid base64 leaves an empty password instead of failing
                    // the load.
                    Password = string.Empty;
                }
            }
        }

        /// <summary>
        /// The password.
        /// </summary>
        [XmlIgnore]
        public string Password = string.Empty;

        /// <summary>
        /// The username.
        /// </summary>
        [XmlIgnore]
        public string Name = string.Empty;

        /// <summary>
        /// The user type.
        /// </summary>
        [XmlIgnore]
        public string UserType = string.Empty;

        /// <summary>
        /// The unknown password.
        /// </summary>
        [XmlIgnore]
        public string UnknownPassword = string.Empty;

        /// <summary>
        /// Aes encryption key
        /// </summary>
        [XmlIgnore]
        public string AesEncryptionKey = string.Empty;

        /// <summary>
        /// Set Decrypt password from UnknownPassword
        /// </summary>
        internal void SetDecryptPassword()
        {
            // Does nothing unless both an encrypted value and a key are present, so Password keeps
            // whatever it held before.
            if (!String.IsNullOrEmpty(UnknownPassword) && IsPasswordEncrypted(UnknownPassword) && !String.IsNullOrEmpty(AesEncryptionKey))
            {
                // Remove prefix and decrypt
                Password = ConfigurationAesEncryptionHelper.AES256DecryptString(UnknownPassword.Remove(0, 1), AesEncryptionKey);
            }
        }

        /// <summary>
        /// Checks if password is encrypted
        /// </summary>
        /// <param name="password">password to check</param>
        /// <returns>true if password starts with underscore ("_")</returns>
        private bool IsPasswordEncrypted(string password)
        {
            // Null or empty never counts as encrypted.
            return (!String.IsNullOrEmpty(password) && password.StartsWith(EncryptedPasswordPrefix));
        }

        /// <summary>
        /// Get Encryoted Password string
        /// Returns the base64 encoded password if AesEncryptionKey is not present, empty if encryption fails
        /// </summary>
        /// <returns>Encrypted password, base64 encoded password or empty strng</returns>
        internal string GetEncryptedPassword()
        {
            // Any failure while encoding or encrypting returns an empty string instead of
            // throwing.
            try
            {
                // If no key found, return base64 string
                if (String.IsNullOrEmpty(AesEncryptionKey))
                {
                    var bytePassword = Encoding.UTF8.GetBytes(Password);
                    return Convert.ToBase64String(bytePassword); // Base64Password may be used, but care should be taken about its side effects.
                }

                // The prefix is added so the setter can tell this value apart from plain base64
                // when it is read back.
                return EncryptedPasswordPrefix + ConfigurationAesEncryptionHelper.AES256EncryptString(Password, AesEncryptionKey);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// check if two objects are equal
        /// </summary>
        /// <param name="obj">object to compare</param>
        /// <returns>true if 2 objects are the same, false otherwise</returns>
        public override bool Equals(object obj)
        {
            UsernameWithPassword userNameWithPassObject = obj as UsernameWithPassword;
            if (userNameWithPassObject == null)
            {
                return false;
            }

            // Ordinal, case-sensitive comparison of all four values; since TypeAndName is
            // computed, an empty type and "local" compare equal.
            return EqualityHelper.AreStringsEqual(StringComparer.Ordinal, TypeAndName, userNameWithPassObject.TypeAndName, false) &&
                   EqualityHelper.AreStringsEqual(StringComparer.Ordinal, Base64Password, userNameWithPassObject.Base64Password, false) &&
                   EqualityHelper.AreStringsEqual(StringComparer.Ordinal, AesEncryptionKey, userNameWithPassObject.AesEncryptionKey, false) &&
                   EqualityHelper.AreStringsEqual(StringComparer.Ordinal, UnknownPassword, userNameWithPassObject.UnknownPassword, false);
        }

        /// <summary>
        /// Gets the hash code based on all the values included in this object
        /// </summary>
        /// <returns>A hash code for the current object.</returns>        
        public override int GetHashCode()
        {
            // Hashes the same four values as Equals, with the same ordinal comparer.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, TypeAndName),
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, Base64Password),
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, AesEncryptionKey),
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, UnknownPassword));
        }
    }
}
