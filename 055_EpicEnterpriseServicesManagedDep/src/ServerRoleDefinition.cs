using System;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// Provides a description of a server role and metadata concerning its configuration.
    /// </summary>
    [Serializable]
    public class ServerRoleDefinition
    {
        /// <summary>
        /// A safe, user-friendly name for the server role.
        /// </summary>
        public string DisplayName { set; get; }

        /// <summary>
        /// A terse, computer-friendly name/mnemonic for the server role.
        /// </summary>
        public string Mnemonic { set; get; } 

        /// <summary>
        /// A short description of what the server role entails.
        /// </summary>
        public string Description { set; get; }

        /// <summary>
        /// Specifies whether the server role requires configuration through the native Windows GUI.
        /// </summary>
        public bool FullConfigViaUI { set; get; }

        #region Object Member Overrides

        public override bool Equals(object other)
        {
            // Requires the exact runtime type, so subclasses never compare equal.
            if ((other == null) || GetType() != other.GetType())
            {
                return false;
            }

            var otherRoleDef = (ServerRoleDefinition)other;
            var stringComparer = StringComparer.OrdinalIgnoreCase;
            // All three strings are compared ordinally, ignoring case. FullConfigViaUI must match
            // exactly.
            return EqualityHelper.AreStringsEqual(stringComparer, DisplayName, otherRoleDef.DisplayName, true) &&
                   EqualityHelper.AreStringsEqual(stringComparer, Mnemonic, otherRoleDef.Mnemonic, true) &&
                   EqualityHelper.AreStringsEqual(stringComparer, Description, otherRoleDef.Description, true) &&
                   FullConfigViaUI.Equals(otherRoleDef.FullConfigViaUI);
        }

        public override int GetHashCode()
        {
            // Each string is hashed with the same case-insensitive comparer as Equals, so
            // definitions differing only by case hash alike.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, DisplayName),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Mnemonic),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Description),
                FullConfigViaUI.GetHashCode());
        }
        #endregion
    }
}
