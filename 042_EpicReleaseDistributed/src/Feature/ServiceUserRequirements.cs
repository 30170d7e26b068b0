using Epic.Release.Data;
using System;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Holds information about a Windows service's user defining information.
    /// </summary>
    public class ServiceUserRequirements : IServiceUserRequirements
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceUserRequirements"/> class.
        /// </summary>
        public ServiceUserRequirements() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceUserRequirements"/> class.
        /// </summary>
        /// <param name="copyFrom">The requirements to copy the values from.</param>
        public ServiceUserRequirements(IServiceUserRequirements copyFrom)
        {
            if (copyFrom == null)
                throw new ArgumentNullException(nameof(copyFrom));
            // Both strings are copied as they are. The default LocalSystem username is
            // overwritten, even by null.
            Username = copyFrom.Username;
            PasswordHash = copyFrom.PasswordHash;
        }
        
        
        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string Username { get; set; } = "LocalSystem";

        /// <summary>
        /// Gets or sets the hash of the password.
        /// </summary>
        public string PasswordHash { get; set; }


        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Requires an exact type match, so a subclass instance never equals a base instance. A
            // null obj gives false.
            if (obj?.GetType() != GetType())
            {
                return false;
            }
            var objAsUserRequirements = (ServiceUserRequirements)obj;
            // The username compares case-insensitively and the hash case-sensitively, the same
            // rules the service check applies. GetHashCode uses the same comparers, so equal
            // objects hash alike.
            return ((StringComparer.OrdinalIgnoreCase.Equals(Username, objAsUserRequirements.Username))
                && (StringComparer.Ordinal.Equals(PasswordHash, objAsUserRequirements.PasswordHash)));
        }


        /// <inheritdoc />
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Username),
                EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, PasswordHash));
        }
    }
}
