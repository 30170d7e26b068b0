namespace DorroRio.Serialization
{
    /// <summary>
    /// Backed by byte so the state fits in one byte of the serialized stream; values must stay
    /// stable across versions.
    /// </summary>
    public enum HeaderState : byte
    {
        /// <summary>
        /// Serializer is in its default state. Reflection is referenced to determine if wrapper node is required.
        /// It is only used in the root node.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Serializer has encountered a leaf node with default header. Meaning that we have a class with default constructor, but due to code snippet
        /// 3 of OnDeserialize(), we haven't created an instance. In addition, we have a value for a property of this class. Without informing the 
        /// next node in the serialization context chain about this value, we loose the value when we resume serialization. Since there is no 
        /// header to inform the next node, we store this information in NonDefaultLeafState.
        /// </summary>
        NonDefaultLeaf = 1,

        /// <summary>
        /// Serializer has encountered an object that has been graphed before and already has a header associated with. This header needs to be 
        /// updated on next serialization node. If there is not enough room to store entire header, 2 bytes are usually not sufficient and we store 
        /// PreviouslySerialized state and on the next node, we initialize the serializer with pre-defined 4-byte header that represents the node
        /// that previously has been serialized
        /// </summary>
        PreviouslySerialized = 2,

        /// <summary>
        /// Serializer has encountered a leaf node with non-default header. Its OnDeserialize() code snippet 3 has been executed. 
        /// On the next node, this leaf node will be treated as a wrapper node. Variable type will always be a hardcoded global constant value.
        /// The only thing we can change from node to node is the class for which value type is serializing.
        /// </summary>
        ValueTypeIsVariableType = 3,

        /// <summary>
        /// Similar to ValueTypeIsVariableType, but more lenient. Value type must be assignable to property type.
        /// </summary>
        ValueTypeAssignableToVariableType = 4
    }
}
