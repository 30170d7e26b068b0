using System;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Defines a value to be used to pass a ref value, either to or from a Command.  
    /// A Command can be passed a ref value when a response type of null is specified.
    /// See Connection.CreateCommand for more specific semantics regarding how 
    /// the Command object will react.
    /// </summary>
    [DataContract]
    public class CommandValue<TValueType>
    {
        /// <summary>
        /// Construct a new CommandValue using the default constructor.  Property
        /// Value will merely take on the default value of type TValueType.  For
        /// reference types, this means that the Value property will be null.
        /// </summary>
        public CommandValue()
        { }

        /// <summary>
        /// Construct a new CommandValue from an existing reference.  Property 
        /// Value will merely take on the value passed in.
        /// </summary>
        public CommandValue(TValueType value)
        {
            // Also reached through the implicit conversion from TValueType.
            Value = value;
        }

        /// <summary>
        /// Property Value will read or write an instance of TValueType.
        /// </summary>
        [DataMember]
        public TValueType Value { get; set; }

        /// <summary>
        /// Allows syntactic sugar conversion from reference of type TValueType
        /// to an instance of CommandValue(TValueType) seemless.  
        /// (See Generics - MSDN).
        /// </summary>
        public static implicit operator CommandValue<TValueType>(TValueType val)
        {
            return new CommandValue<TValueType>(val);
        }

        /// <summary>
        /// Allows syntactic sugar conversion from an instance of TValueType
        /// to a reference of type TValueType seemless.  
        /// (See Generics - MSDN).
        /// </summary>
        public static implicit operator TValueType(CommandValue<TValueType> val)
        {
            // A null container has no value to unwrap, so the conversion throws instead of
            // returning a default.
            if (val == null)
            {
                throw new InvalidOperationException(Resources.CommandValue_UnableToCastNull);
            }
            return val.Value;
        }
    }

    /// <summary>
    /// Defines a container class to be used to pass multiple
    /// ref values, either to or from a Command.  A Command can 
    /// be passed this ref container when this class is used as
    /// the response type.  See Connection.CreateCommand
    /// for more specific semantics regarding how the Command object will react.
    /// </summary>
    [DataContract]
    public class CommandValues<TValue1Type, TValue2Type>
    {
        /// <summary>
        /// Construct a new CommandRefValues using the default constructor.  Property
        /// Value1 and Value2 will merely take on the default value of their type.  
        /// For reference types, this means that the Values will be null.  For value
        /// types, this means that the properties will be 0;
        /// </summary>
        public CommandValues() { }

        /// <summary>
        /// Construct a new CommandValues, initializing the properties to the 
        /// values specified.
        /// </summary>
        public CommandValues(TValue1Type value1, TValue2Type value2)
        {
            Value1 = value1;
            Value2 = value2;
        }

        /// <summary>
        /// Reads or writes an instance of TValue1Type.
        /// </summary>
        [DataMember]
        public TValue1Type Value1 { get; set; }

        /// <summary>
        /// Reads or writes an instance of TValue2Type.
        /// </summary>
        [DataMember]
        public TValue2Type Value2 { get; set; }
    }

    /// <summary>
    /// Defines a container class to be used to pass multiple
    /// ref values, either to or from a Command.  A Command can 
    /// be passed this ref container when this class is used as
    /// the response type.  See Connection.CreateCommand
    /// for more specific semantics regarding how the Command object will react.
    /// </summary>
    [DataContract]
    public class CommandValues<TValue1Type, TValue2Type, TValue3Type>
    {
        /// <summary>
        /// Construct a new CommandValues using the default constructor.  Property
        /// Value1 and Value2 will merely take on the default value of their type.  
        /// For reference types, this means that the Values will be null.  For value
        /// types, this means that the properties will be 0;
        /// </summary>
        public CommandValues() { }

        /// <summary>
        /// Construct a new CommandValues, initializing the properties to the 
        /// values specified.
        /// </summary>
        public CommandValues(TValue1Type value1, TValue2Type value2, TValue3Type value3)
        {
            Value1 = value1;
            Value2 = value2;
            Value3 = value3;
        }

        /// <summary>
        /// Reads or writes an instance of TValue1Type.
        /// </summary>
        [DataMember]
        public TValue1Type Value1 { get; set; }

        /// <summary>
        /// Reads or writes an instance of TValue2Type.
        /// </summary>
        [DataMember]
        public TValue2Type Value2 { get; set; }

        /// <summary>
        /// Reads or writes an instance of TValue3Type.
        /// </summary>
        [DataMember]
        public TValue3Type Value3 { get; set; }
    }
}
