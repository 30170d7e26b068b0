using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// A container for a value of a specific type.
    /// </summary>
    /// <typeparam name="TValueType">The type of the Value</typeparam>
    [DataContract]
    public class CommandValue<TValueType>
    {
        /// <summary>
        /// Creates a new instance of <see cref="CommandValue{T}"/>
        /// </summary>
        public CommandValue()
        {
        }

        /// <summary>
        /// Creats a new instnace of <see cref="CommandValue{T}"/>
        /// </summary>
        /// <param name="value">The value</param>
        public CommandValue(TValueType value)
        {
            Value = value;
        }

        #region Members
        /// <summary>
        /// Gets or sets the actual value
        /// </summary>
        [DataMember]
        public TValueType Value { get; set; }
        #endregion


        #region Implicit Operators
        /// <summary>
        /// Implicitly converts a <typeparamref name="TValueType"/> object to a <see cref="CommandValue{T}"/>
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The <see cref="CommandValue{T}"/> instance representing the converted output value.</returns>
        public static implicit operator CommandValue<TValueType>(TValueType val)
        {
            return new CommandValue<TValueType>(val);
        }

        /// <summary>
        /// Implicitly converts a <see cref="CommandValue{T}"/> to a <typeparamref name="TValueType"/> object.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The <typeparamref name="TValueType"/> instance representing the converted output value.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "We are expressly want an exception to be thrown")]
        public static implicit operator TValueType(CommandValue<TValueType> val)
        {
            if (val == null)
            {
                throw new System.InvalidOperationException(Resources.CommandValue_UnableToCastNull);
            }

            return val.Value;
        }
        #endregion
    }
}
