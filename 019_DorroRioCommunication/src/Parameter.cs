using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a parameter object.
    ///
    /// This object was specifically created as the extendable base for list parameters
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Initializes a new instance of the Parameter class.
        /// </summary>
        public Parameter() { }

        /// <summary>
        /// Returns the value of the Parameter as a string.
        /// </summary>
        public virtual string Value { get; set; }

        /// <summary>
        /// Returns the value of the Parameter as a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Value as is, so an unset parameter gives null here, unlike the implicit
            // string conversion.
            return Value;
        }

        /// <summary>
        /// Converts a string parameter to a Parameter.
        /// </summary>
        /// <param name="value">String value that will be used to propagate the Value property.</param>
        public static implicit operator Parameter(string value)
        {
            // A null string yields a Parameter whose Value is null; ParameterList later writes it
            // as an empty piece.
            return new Parameter { Value = value };
        }

        /// <summary>
        /// Converts an integer parameter to a Parameter.
        /// </summary>
        /// <param name="value">Integer value that will be converted to a string and used to propagate the Value property.</param>
        public static implicit operator Parameter(int value)
        {
            // Uses the current culture's integer formatting, e.g. 42 becomes "42" and -7 becomes
            // "-7".
            return new Parameter { Value = value.ToString() };
        }

        /// <summary>
        /// Converts a Parameter to a string.
        /// </summary>
        /// <param name="p">The parameter that will return its Value property as a string.</param>
        public static implicit operator String(Parameter p)
        {
            // A null Parameter converts to an empty string, never null, so callers can concatenate
            // without checks.
            return (p == null) ? (String.Empty) : (p.Value);
        }
    }
}
