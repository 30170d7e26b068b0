namespace DorroRio.Communication
{
    /// <summary>
    /// Specifies a class to represent a parameter.
    /// </summary>
    public class Parameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DorroRio.Communication.Parameter"/> class.
        /// </summary>
        public Parameter()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the parameter value.
        /// </summary>
        /// <value>The parameter value.</value>
        public virtual string Value { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the object.
        /// </summary>
        /// <returns>A <see cref="T:System.String"/> that represents the object.</returns>
        public override string ToString()
        {
            // Returns null when Value is null, whereas the implicit string conversion returns an
            // empty string, so the two can differ.
            return Value;
        }

        #endregion

        #region Conversion Operators

        /// <summary>
        /// Converts a string to a value/metric parameter.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>A value/metric parameter.</returns>
        public static implicit operator Parameter(string value)
        {
            return new Parameter() { Value = value };
        }

        /// <summary>
        /// Converts an integer to a value/metric parameter.
        /// </summary>
        /// <param name="value">The integer value.</param>
        /// <returns>A value/metric parameter.</returns>
        public static implicit operator Parameter(int value)
        {
            // Uses the current culture's formatting, so a negative number may be written with a
            // culture-specific sign.
            return new Parameter() { Value = value.ToString() };
        }

        /// <summary>
        /// Converts the parameter to its string value.
        /// </summary>
        /// <param name="p">The value/metric parameter.</param>
        /// <returns>The string value.</returns>
        public static implicit operator string(Parameter p)
        {
            // A null Parameter converts to the empty string, while a Parameter holding a null
            // Value converts to null.
            if (p != null)
                return p.Value;
            return string.Empty;
        }

        #endregion
    }
}
