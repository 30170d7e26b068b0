/*
 * Holds eight reflection handles for one leaf type: four FieldInfo values and four MethodInfo
 * values. They cover serializing and deserializing a single leaf and an array of leaves. Every
 * property has a private setter, so only the constructor writes them and an instance stays as
 * built. All nine arguments are checked before any assignment, so a built instance never carries a
 * null member.
 */
using System;
using System.Reflection;

namespace DorroRio.Serialization
{
    internal class LeafTypeSerializationInfo
    {
        /// <summary>
        /// Arguments are checked in parameter order, so the ArgumentNullException names the first
        /// null one, and a failed check leaves no object behind.
        /// </summary>
        public LeafTypeSerializationInfo(
            Type type,
            FieldInfo leafSerializerDelegate,
            FieldInfo leafDeserializerDelegate,
            FieldInfo arrayOfLeafSerializerDelegate,
            FieldInfo arrayOfLeafDeserializerDelegate,
            MethodInfo constructedSerializeLeafMethod,
            MethodInfo constructedDeserializeLeafMethod,
            MethodInfo constructedSerializeArrayOfLeafMethod,
            MethodInfo constructedDeserializeArrayOfLeafMethod)
        {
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

            LeafType = type;
            LeafSerializerDelegate = leafSerializerDelegate;
            LeafDeserializerDelegate = leafDeserializerDelegate;
            // The array field handles keep the ArrayOfLeaf spelling in their property names,
            // unlike the two array method handles below.
            ArrayOfLeafSerializerDelegate = arrayOfLeafSerializerDelegate;
            ArrayOfLeafDeserializerDelegate = arrayOfLeafDeserializerDelegate;
            ConstructedSerializeLeafMethod = constructedSerializeLeafMethod;
            ConstructedDeserializeLeafMethod = constructedDeserializeLeafMethod;
            // The array-method parameters, named ArrayOfLeaf, land in properties named
            // ArrayOfLeaves, so keep both spellings in step when renaming or reordering.
            ConstructedSerializeArrayOfLeavesMethod = constructedSerializeArrayOfLeafMethod;
            ConstructedDeserializeArrayOfLeavesMethod = constructedDeserializeArrayOfLeafMethod;
        }

        /// <summary>
        /// The type that all eight handles belong to; it is set once and is never null.
        /// </summary>
        public Type LeafType
        {
            get;
            private set;
        }

        /// <summary>
        /// Like every property below, only the constructor assigns it, and the null check there
        /// guarantees a non-null value.
        /// </summary>
        public FieldInfo LeafSerializerDelegate
        {
            get;
            private set;
        }

        public FieldInfo LeafDeserializerDelegate
        {
            get;
            private set;
        }

        public FieldInfo ArrayOfLeafSerializerDelegate
        {
            get;
            private set;
        }

        public FieldInfo ArrayOfLeafDeserializerDelegate
        {
            get;
            private set;
        }

        /// <summary>
        /// The method handles for one leaf value come first; their array counterparts follow.
        /// </summary>
        public MethodInfo ConstructedSerializeLeafMethod
        {
            get;
            private set;
        }

        public MethodInfo ConstructedDeserializeLeafMethod
        {
            get;
            private set;
        }

        public MethodInfo ConstructedSerializeArrayOfLeavesMethod
        {
            get;
            private set;
        }

        public MethodInfo ConstructedDeserializeArrayOfLeavesMethod
        {
            get;
            private set;
        }
    }
}
