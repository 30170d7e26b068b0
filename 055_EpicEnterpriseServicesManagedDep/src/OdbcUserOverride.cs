using System;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// Represents an override for a specific environment for an ODBC user.
    /// </summary>
    [Serializable]
    public class OdbcUserOverride
    {
        #region Member variables, properties, constructors

        public OdbcUserOverride()
        {
        }
        
        /// <summary>
        /// UserType is not set here and keeps its default value.
        /// </summary>
        public OdbcUserOverride(string userName, string password, string environment)
        {
            UserName = userName;
            Password = password;
            EnvironmentName = environment;
        }

        /// <summary>
        /// How the user signs in.
        /// </summary>
        public EmpUserType UserType { set; get; }

        /// <summary>
        /// User name to be used for specific environment.
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// Password to be used for specific environment.
        /// </summary>
        [SensitiveConfigurationData]
        public string Password { set; get; }

        /// <summary>
        /// Environment name for which to use the override values.
        /// </summary>
        public string EnvironmentName { set; get; }
        #endregion
        #region Object Member Overrides

        public override bool Equals(object other)
        {
            // The environment name is case-insensitive, while the user name and password are
            // case-sensitive. UserType is ignored.
            var otherUserOverride = other as OdbcUserOverride;
            return otherUserOverride != null &&
                   StringComparer.InvariantCulture.Equals(UserName, otherUserOverride.UserName) &&
                   StringComparer.InvariantCulture.Equals(Password, otherUserOverride.Password) &&
                   StringComparer.OrdinalIgnoreCase.Equals(EnvironmentName, otherUserOverride.EnvironmentName);
        }

        public override int GetHashCode()
        {
            // The environment name is hashed with OrdinalIgnoreCase to match Equals, so "Prod" and
            // "PROD" hash alike.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(UserName),
                EqualityHelper.SafeGetHashCode(Password),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, EnvironmentName));
        }
        #endregion
    }
}
