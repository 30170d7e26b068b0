/*
 * Binary formatter contract: it writes an object graph to a stream under a serialization context,
 * reads one back, and deep-copies instances.
 */
using System.ComponentModel;


namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface IEpicBinaryFormatter
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void Serialize(System.IO.Stream serializationStream, object graph, BinarySerializationContext serializationContext);

        /// <summary>
        /// Overload that also takes an ObjectGraphSerializationContext alongside the binary
        /// context.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void Serialize(System.IO.Stream serializationStream, object graph, BinarySerializationContext serializationContext, ObjectGraphSerializationContext context);

        /// <summary>
        /// Deserialize accepts only a MemoryStream, which is narrower than the Stream that
        /// Serialize writes to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        object Deserialize(System.IO.MemoryStream serializationStream, BinarySerializationContext serializationContext);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        object InstanceDeepCopy(object obj);
    }
}
