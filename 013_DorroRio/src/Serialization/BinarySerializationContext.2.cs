/*
 * Pairs a required type map with a new serializer cache, so each context instance owns its own
 * cache.
 */
using System;

namespace DorroRio.Serialization
{
	public sealed class BinarySerializationContext
	{
		public ITypeMap TypeMap { get; }
		internal BinaryObjectSerializerCache BinaryObjectSerializerCache { get; }

		public BinarySerializationContext(ITypeMap typeMap)
		{
			this.TypeMap = typeMap ?? throw new ArgumentNullException(nameof(typeMap));
			this.BinaryObjectSerializerCache = new BinaryObjectSerializerCache();
		}
	}
}
