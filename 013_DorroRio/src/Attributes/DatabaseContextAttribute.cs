using System;
using System.Reflection;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Attribute used on a module server object to describe the INI profile to use for the data access.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class DatabaseContextAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="database">The database to use.</param>
        public DatabaseContextAttribute(string database)
        {
            // Null and empty names are both rejected, so Database is never null or empty after
            // construction.
            if (string.IsNullOrEmpty(database))
            {
                throw new InvalidOperationException("No database INI provided to DatabaseContextAttribute");
            }

            Database = database;
        }

        /// <summary>
        /// Gets the database.
        /// </summary>
        /// <value>The database.</value>
        public string Database { get; private set; }

        public static DatabaseContextAttribute GetPropertyContext(MemberInfo memberInfo)
        {
            // This looks on the member's declaring type and its base classes, not on the member
            // itself. It returns null when no class in that chain carries the attribute.
            return memberInfo.DeclaringType.GetCustomAttribute<DatabaseContextAttribute>(true);
        }

    }
}
