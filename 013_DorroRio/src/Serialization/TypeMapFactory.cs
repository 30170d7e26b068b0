using System;

namespace DorroRio.Serialization
{
    /// <summary>
    ///  Creates type maps for use during deserialization. Requires the creator factory to be set before deserializing binary objects.
    /// </summary>
    public static class TypeMapFactory
    {
        /// <summary>
        /// Null until SetTypeMapCreator is called; there is one process-wide creator and the last
        /// call wins.
        /// </summary>
        private static Func<ISerializableTypeMap> s_typeMapCreator;

        /// <summary>
        /// Sets the type map creator, which will be invoked when binary object streams are deserialized.
        /// This must be called before deserializing binary objects.
        /// </summary>
        /// <param name="typeMapCreator">Type map creator factory to be called during deserialization.</param>
        public static void SetTypeMapCreator(Func<ISerializableTypeMap> typeMapCreator)
        {
            // Null is accepted and makes CreateTypeMap throw again.
            s_typeMapCreator = typeMapCreator;
        }

        /// <summary>
        /// Creates a type map by using the active type map creator factory.
        /// </summary>
        /// <returns>A new ISerializabletypeMap instance.</returns>
        public static ISerializableTypeMap CreateTypeMap()
        {
            if (s_typeMapCreator == null)
            {
                throw new Exception("Type map creator not yet initialized. (Must call SetTypeMapCreator.)");
            }
            // The creator runs on every call; whether each map is fresh depends on it.
            return s_typeMapCreator();
        }
    }
}
