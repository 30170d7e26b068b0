using System;

namespace DorroRio.Serialization {
  class HashSetSerializerFactory {
    public static BinaryObjectSerializer GetHashSetSerializer(Type setType) {
      // HashSet<T> has a single generic argument T as the element type.
      Type elemType = setType.GetGenericArguments()[0];
      // The element type is known only at runtime, so the generic serializer is closed by
      // reflection.
      Type hashSetSerType = typeof(HashSetSerializer<>).MakeGenericType(elemType);
      object hashSetSerInstance = Activator.CreateInstance(hashSetSerType);
      // BuildSerializer must be public and parameterless, since it is found by name and invoked
      // with no arguments.
      return (BinaryObjectSerializer) hashSetSerType.GetMethod("BuildSerializer").Invoke(hashSetSerInstance, null);
    }
  }
}
