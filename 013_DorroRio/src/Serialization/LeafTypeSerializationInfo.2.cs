/*
 * Holds, for one leaf type, four FieldInfo and four MethodInfo values, paired as serialize and
 * deserialize for a single leaf and for an array of leaves. All nine values are set once in the
 * constructor, which rejects any null argument. The private setters are only assigned there, so
 * the values stay fixed for the life of the instance.
 */
using System;
using System.Reflection;

namespace DorroRio.Serialization
{
	internal class LeafTypeSerializationInfo
	{
		public Type LeafType { get; private set; }
		public FieldInfo LeafSerializerDelegate { get; private set; }
		public FieldInfo LeafDeserializerDelegate { get; private set; }
		public FieldInfo ArrayOfLeafSerializerDelegate { get; private set; }
		public FieldInfo ArrayOfLeafDeserializerDelegate { get; private set; }

		public MethodInfo ConstructedSerializeLeafMethod { get; private set; }
		public MethodInfo ConstructedDeserializeLeafMethod { get; private set; }
		public MethodInfo ConstructedSerializeArrayOfLeavesMethod { get; private set; }
		public MethodInfo ConstructedDeserializeArrayOfLeavesMethod { get; private set; }

		/// <summary>
		/// Parameter names say ArrayOfLeaf while the properties say ArrayOfLeaves:
		/// constructedSerializeArrayOfLeafMethod fills ConstructedSerializeArrayOfLeavesMethod, and
		/// the deserialize pair maps the same way.
		/// </summary>
		public LeafTypeSerializationInfo(Type type, FieldInfo leafSerializerDelegate, FieldInfo leafDeserializerDelegate, FieldInfo arrayOfLeafSerializerDelegate, FieldInfo arrayOfLeafDeserializerDelegate, MethodInfo constructedSerializeLeafMethod, MethodInfo constructedDeserializeLeafMethod, MethodInfo constructedSerializeArrayOfLeafMethod, MethodInfo constructedDeserializeArrayOfLeafMethod)
		{
			// Arguments are checked in parameter order, so when several are null the exception
			// names the first one and no property is assigned.
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			if (leafSerializerDelegate == null)
			{
				throw new ArgumentNullException("leafSerializerDelegate");
			}
			if (leafDeserializerDelegate == null)
			{
				throw new ArgumentNullException("leafDeserializerDelegate");
			}
			if (arrayOfLeafSerializerDelegate == null)
			{
				throw new ArgumentNullException("arrayOfLeafSerializerDelegate");
			}
			if (arrayOfLeafDeserializerDelegate == null)
			{
				throw new ArgumentNullException("arrayOfLeafDeserializerDelegate");
			}
			if (constructedSerializeLeafMethod == null)
			{
				throw new ArgumentNullException("constructedSerializeLeafMethod");
			}
			if (constructedDeserializeLeafMethod == null)
			{
				throw new ArgumentNullException("constructedDeserializeLeafMethod");
			}
			if (constructedSerializeArrayOfLeafMethod == null)
			{
				throw new ArgumentNullException("constructedSerializeArrayOfLeafMethod");
			}
			if (constructedDeserializeArrayOfLeafMethod == null)
			{
				throw new ArgumentNullException("constructedDeserializeArrayOfLeafMethod");
			}

			this.LeafType = type;
			this.LeafSerializerDelegate = leafSerializerDelegate;
			this.LeafDeserializerDelegate = leafDeserializerDelegate;
			this.ArrayOfLeafSerializerDelegate = arrayOfLeafSerializerDelegate;
			this.ArrayOfLeafDeserializerDelegate = arrayOfLeafDeserializerDelegate;
			this.ConstructedSerializeLeafMethod = constructedSerializeLeafMethod;
			this.ConstructedDeserializeLeafMethod = constructedDeserializeLeafMethod;
			this.ConstructedSerializeArrayOfLeavesMethod = constructedSerializeArrayOfLeafMethod;
			this.ConstructedDeserializeArrayOfLeavesMethod = constructedDeserializeArrayOfLeafMethod;
		}
	}
}
