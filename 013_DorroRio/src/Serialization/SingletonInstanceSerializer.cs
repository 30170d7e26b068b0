using System;

namespace DorroRio.Serialization {
  /// <summary>
  /// This is an alternative to bugfix 1351142. Instead of serializing the entire object graph rooted at the item by calling ChildPool.SerializeWithScope as was done in that bugfix, this will serialize only a boolean value to indicate that it is the singleton instance.
  /// </summary>
  internal static class SingletonInstanceSerializer {

    /// <summary>
    /// The default check is reference equality against the current singleton.
    /// </summary>
    internal static BinaryObjectSerializer GetSerializer(BinaryObjectSerializer frameworkDelegateSerializer,
                                                  Func<object> getSingletonInstance) {
      return GetSerializer(frameworkDelegateSerializer, getSingletonInstance, (obj) => obj == getSingletonInstance());
    }

    internal static BinaryObjectSerializer GetSerializer(BinaryObjectSerializer frameworkDelegateSerializer,
                                                  Func<object> getSingletonInstance,
                                                  Func<object, bool> checkEqualsSingleton) {
      return new BinaryObjectSerializer {
        Serialize = (obj, context, provider) => {
                      // The flag is written first and read first by Deserialize, so both sides
                      // must keep that order.
                      bool equalsSingleton = checkEqualsSingleton(obj);
                      LeafConverter.SerializeBool(equalsSingleton, context);
                      if (!equalsSingleton) {
                        frameworkDelegateSerializer.Serialize(obj, context, provider);
                      }
                    },
        Deserialize = (id, info, context, provider) => {
                        Boolean isInstance = LeafConverter.DeserializeBool(context);
                        // Nothing else was written, so the reader's own singleton is returned
                        // rather than a copy.
                        if (isInstance) {
                          return getSingletonInstance.Invoke();
                        }
                        return frameworkDelegateSerializer.Deserialize(id, info, context, provider);
                      }
      };
    }
  }
}
