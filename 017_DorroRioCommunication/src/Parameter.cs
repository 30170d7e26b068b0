using System;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    /// <summary>
    /// Wraps one string sent to the server. ParameterList overrides Value, so a whole list can be
    /// nested inside another list as a single element.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Used so Parameter and Parameter List classes can both get values.
        /// </summary>
        public virtual string Value { get; set; }

        /// <summary>
        /// Returns the Value of the Parameter or an empty string.
        /// </summary>
        /// <returns>Parameter value</returns>
        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Returns a Parameter with its Value set to the specified string.
        /// </summary>
        /// <param name="value">Value used to set the Parameter Value</param>
        public static implicit operator Parameter(string value)
        {
            return new Parameter { Value = value };
        }

        /// <summary>
        /// Returns a Parameter with its Value set to the specified integer.
        /// </summary>
        /// <param name="value">Value used to set the Parameter Value</param>
        public static implicit operator Parameter(int value)
        {
            // Lets int arguments be passed directly wherever a Parameter is expected.
            return new Parameter { Value = value.ToString() };
        }

        /// <summary>
        /// Returns the String value of a Parameter or an empty string if the Parameter is null.
        /// </summary>
        /// <param name="p">Parameter to return the Value of</param>
        public static implicit operator string(Parameter p)
        {
            // A null Parameter reads as empty, but a Parameter whose Value is null still gives
            // null.
            return p == null ? string.Empty : p.Value;
        }
    }
}
