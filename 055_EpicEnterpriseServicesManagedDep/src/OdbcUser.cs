/*
 * Holds an ODBC user's sign-in type, name and password, plus per-environment overrides, and
 * compares users by name, password and overrides.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Xml;


namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// Represents an ODBC user and its overrides.
    /// </summary>
    [Serializable]
    public class OdbcUser
    {
        #region Member variables, properties, constructors

        public OdbcUser()
        {
        }

        public OdbcUser(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        /// <summary>
        /// Chains to the name and password constructor first, then sets the sign-in type.
        /// </summary>
        public OdbcUser(EmpUserType userType, string userName, string password) : this(userName, password)
        {
            UserType = userType;
        }

        /// <summary>
        /// How the user signs in.
        /// </summary>
        public EmpUserType UserType { set; get; }

        /// <summary>
        /// The user name.
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// The password.
        /// </summary>
        [SensitiveConfigurationData]
        public string Password { set; get; }

        /// <summary>
        /// Overrides for specific environments.
        /// </summary>
        public OdbcUserOverride[] Overrides { set; get; }

        #endregion
        #region Object Member Overrides

        public override bool Equals(object other)
        {
            // The exact-type check keeps derived instances from ever equaling a plain OdbcUser.
            if ((other == null) || GetType() != other.GetType())
            {
                return false;
            }

            var comparer = StringComparer.InvariantCulture;
            var otherOdbcUser = (OdbcUser)other;
            // UserType is not compared, so two users that differ only in sign-in type are equal;
            // names and passwords must match case-sensitively under the invariant culture, and the
            // override arrays go to AreEnumerablesEqual.
            return comparer.Equals(UserName, otherOdbcUser.UserName) &&
                   comparer.Equals(Password, otherOdbcUser.Password) &&
                   EqualityHelper.AreEnumerablesEqual(Overrides, otherOdbcUser.Overrides, false);
        }

        public override int GetHashCode()
        {
            // The hash also leaves out UserType, matching Equals; the override array is hashed
            // through the collection helper with a null comparer.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(UserName),
                EqualityHelper.SafeGetHashCode(Password),
                EqualityHelper.SafeGetCollectionHashCode(null, Overrides));
        }
        #endregion
    }
}
