/*
 * Abstract base for settings that pair an OdbcUser with an application key name, which each
 * subclass supplies through GetKeyName. Two instances are equal only when they have the exact same
 * runtime type, the same key name and an equal user.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public abstract class ProtectedUserKeyBaseConfig : IProtectedUserKeyConfig
    {
        public OdbcUser User { get; set; }

        /// <summary>
        /// Computed on every read from GetKeyName and kept out of the XML.
        /// </summary>
        [XmlIgnore]
        public string ApplicationKey
        {
            get { return GetKeyName(); }
        }

        protected abstract string GetKeyName();

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (GetType() != other.GetType())
            {
                return false;
            }

            // Unfortunately, we cannot use generics with OOTF for serialization.
            // As such, we have to manually cast here otherwise specific subclasses
            // of ProtectedUserKeyConfig cannot be compared.
            ProtectedUserKeyBaseConfig otherConfig = (ProtectedUserKeyBaseConfig)other;

            // Key names are compared with invariant-culture rules, and User goes through
            // ConfigurationHelper.IsEqual.
            return (EqualityHelper.AreStringsEqual(StringComparer.InvariantCulture, ApplicationKey, otherConfig.ApplicationKey, true)
                    && ConfigurationHelper.IsEqual(User, otherConfig.User));
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.InvariantCulture, ApplicationKey), EqualityHelper.SafeGetHashCode(User));
        }
    }
}
