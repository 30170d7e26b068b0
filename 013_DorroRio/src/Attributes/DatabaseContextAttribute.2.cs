using System;
using System.Reflection;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Default database attribute that will set the database on all <see cref="InfoRequestItem"/> properties that do not already specify it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class DatabaseContextAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseContextAttribute"/> class.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <exception cref="System.InvalidOperationException">No database INI provided to DatabaseContextAttribute</exception>
        public DatabaseContextAttribute(String database)
        {
            // Null and empty are both rejected, so Database is never empty on a constructed
            // attribute.
            if (String.IsNullOrEmpty(database)) { throw new InvalidOperationException("No database INI provided to DatabaseContextAttribute"); }
            this.Database = database;
        }

        /// <summary>
        /// Gets or sets the database being requested.
        /// </summary>
        /// <value>The database.</value>
        public String Database { get; private set; }

        /// <summary>
        /// Gets the property context.
        /// </summary>
        /// <param name="memberInfo">The member info.</param>
        /// <returns>DatabaseContextAttribute.</returns>
        public static DatabaseContextAttribute GetPropertyContext(MemberInfo memberInfo)
        {
            // Inherited lookup: a base class's attribute applies to a property of a derived class.
            // DeclaringType is null for members declared outside a type, which makes this call
            // throw.
            return memberInfo.DeclaringType.GetCustomAttribute<DatabaseContextAttribute>(true);
        }
    }
}
