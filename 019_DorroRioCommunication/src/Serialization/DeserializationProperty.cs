namespace DorroRio.Communication.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Keeps track of the arguments needed to deserialize an object at
    /// a particular point in the ECF stream. Used in conjunction with
    /// a stack to parse a full ECF stream (i.e., an object graph stream).
    /// </summary>
    internal class DeserializationProperty
    {
        /// <summary>
        /// Cached string type for quick isPrimitive checks for simple objects.
        /// </summary>
        private static Type s_stringType = typeof(string);

        /// <summary>
        /// Initializes a new instance of the <see cref="DeserializationProperty"/> class.
        /// </summary>
        public DeserializationProperty()
        {
            SerializedValue = new StringBuilder();
            // The three flag bytes are indexed directly: byte 1 holds the store in its high nibble
            // and byte 2 holds the encryption bit.
            Flags = new byte[3];
            Context = new Dictionary<string, object>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeserializationProperty"/> class.
        /// </summary>
        /// <param name="property">The DeserializationProperty to copy.</param>
        public DeserializationProperty(DeserializationProperty property)
        {
            Id = property.Id;
            Name = property.Name;
            // The copy shares the StringBuilder, flags array and context with the original, so
            // changes through either are seen by both.
            SerializedValue = property.SerializedValue;
            Parent = property.Parent;
            Flags = property.Flags;
            Context = property.Context;
            IsTable = property.IsTable;
            DataType = property.DataType;
            IsAppend = property.IsAppend;
        }

        /// <summary>
        /// Gets or sets the ID of this property.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name, if any, of this property.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the serialized value from the stream for this property.
        /// </summary>
        public StringBuilder SerializedValue { get; set; }

        /// <summary>
        /// Gets or sets the .NET data type of this property.
        /// </summary>
        public Type DataType { get; set; }

        /// <summary>
        /// Gets or sets the parent object (i.e., the object whose
        /// List, Array or Dictionary has us as an element, or the
        /// object in which we are a property of) for this property
        /// (or object).
        /// </summary>
        public DeserializationObject Parent { get; set; }

        /// <summary>
        /// Gets or sets the flags (i.e., the serialization flags on the property)
        /// for this property.
        /// </summary>
        public byte[] Flags { get; set; }

        /// <summary>
        /// Gets or sets the non-property information about the serialization request (e.g., was
        /// this serialized using a surrogate Type).
        /// </summary>
        public Dictionary<string, object> Context { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not this property is an append for
        /// a parent List or IId (used in serializing certain lists that must be built
        /// out of stream order).
        /// </summary>
        public bool IsAppend { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this deserialization property is a table.  We have to make this
        /// distinction because the Table type does not have a public parameterless constructor so we need some way
        /// to determine that our DeserializationObject should be a table.
        /// </summary>
        public bool IsTable { get; set; }

        /// <summary>
        /// Determines if the property is an encrypted value.
        /// </summary>
        /// <returns>True if the value is encrypted, else false.</returns>
        public bool IsEncrypted()
        {
            return IsEncrypted(Flags[2]);
        }

        /// <summary>
        /// Identifies whether or not the object to be deserialized is of a primitive data type.
        /// </summary>
        /// <returns>True if the object is a primitive type, else false.</returns>
        public bool IsTypePrimitive()
        {
            return IsDataTypePrimitive(DataType);
        }

        /// <summary>
        /// Static method for determining if a particular property flag indicates encryption.
        /// </summary>
        /// <param name="propertyFlag">The flags that are encoded in the DorroRio.Communication stream.</param>
        /// <returns>True if the value is encrypted, else false.</returns>
        public static bool IsEncrypted(byte propertyFlag)
        {
            // Only the top bit, 0x80, marks encryption; for example flag 0x81 counts as encrypted.
            return (propertyFlag & 0x80) == 0x80;
        }

        /// <summary>
        /// Static method for determining if a particular Type is primitive or not.
        /// </summary>
        /// <param name="dataType">The Type to check.</param>
        /// <returns>True if the object is a primitive type, else false.</returns>
        /// <remarks>Primitive types are defined in the class documentation.</remarks>
        public static bool IsDataTypePrimitive(Type dataType)
        {
            // Every value type, including enums and user structs, counts as primitive, along with
            // string and instant types.
            return !dataType.IsClass || dataType == s_stringType || InstantEcfUtils.IsInstantType(dataType);
        }

        /// <summary>
        /// Returns true if the property store matches what is expected by
        /// the parent object. Also returns true if there is no parent object.
        /// </summary>
        /// <param name="parentStoreAsInt">Expected value that the parent should be.</param>
        /// <returns>True if this Property's sub-type matches the parent version or if there
        /// is no parent object, false otherwise.</returns>
        public bool IsValidParent(int parentStoreAsInt)
        {
            if (Parent == null)
            {
                return true;
            }

            // The parent's store sits in the high four bits of flag byte 1; for example a store of
            // 2 matches a byte of 0x2F, since 2 << 4 = 0x20.
            return ((Parent.Flags[1] & 240) == (byte)(parentStoreAsInt << 4));
        }

        /// <summary>
        /// Sets the application property to the provided value.
        /// </summary>
        /// <param name="propertyValue">Value to set to the property.</param>
        public virtual void SetProperty(object propertyValue)
        {
            DeserializationObject parent = Parent;
            // A parent without a builder, such as an array, list or table, cannot take named
            // properties, so this fails with the parent's name and type.
            if (parent.Builder == null)
            {
                throw new EcfSerializerException(parent.Name, parent.DataType, null);
            }

            parent.Builder.SetProperty(parent.PropertyValue, parent.TypeInfo, Name, propertyValue, IsAppend);
        }
    }
}
