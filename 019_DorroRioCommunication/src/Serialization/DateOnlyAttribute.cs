namespace DorroRio.Communication.Serialization
{
    using System;

    /// <summary>
    /// Attribute used to instruct Ecf serializer to treat a `DateTime`
    /// property as `DateOnly`, both by serializing it appropriately and
    /// enforcing the rule that returned values must be `DateTimeKind.Utc`.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DateOnlyAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="DateOnlyAttribute"/> class.</summary>
        public DateOnlyAttribute()
        {
        }
    }
}
