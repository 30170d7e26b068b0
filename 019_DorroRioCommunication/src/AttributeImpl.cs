using System;
namespace DorroRio.Communication
{

    /// <summary>
    /// Indicates that the ItemMarshaller should marshal the instance of the object with the
    /// as its raw data type.  A class or struct with this attribute could not contain fields
    /// with other attributes.  This allows for a small optimization when marshalling items of this
    /// type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
    public sealed class DataContractAttribute : System.Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataContractAttribute()
        { }
    }

    /// <summary>
    /// Defines the data member to be serialized by the wire protocol.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class DataMemberAttribute : System.Attribute
    {
        /// <summary>
        /// Optionally reads or writes the name of a field.  This allows for client
        /// libraries to communicate fields whose names differ from their internal
        /// field names.  This is handy for differentiating common class names and
        /// such as an identity field class or a parameter list.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataMemberAttribute()
        { }
    }

}
