using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DorroRio.Attributes;
using static DorroRio.Serialization.DataTank.ChangeTracking;

namespace DorroRio.Serialization
{
    /// <summary>
    /// What serialization and change tracking need to know of a type, worked out once by
    /// reflection and cached per type.
    /// </summary>
    public sealed partial class SerializableTypeInfo
    {
        private const BindingFlags DeclaredInstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly ConcurrentDictionary<Type, SerializableTypeInfo> s_cache = new ConcurrentDictionary<Type, SerializableTypeInfo>();

        private static readonly HashSet<Type> s_trustedImmutableTypes = new HashSet<Type>
        {
            typeof(string), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid),
        };

        private readonly Dictionary<FieldInfo, PropertyInfo> _managedPropertyByBackingField = new Dictionary<FieldInfo, PropertyInfo>();
        private readonly Dictionary<PropertyInfo, FieldInfo> _backingFieldByManagedProperty = new Dictionary<PropertyInfo, FieldInfo>();
        private readonly HashSet<PropertyInfo> _childTracksOwnProperties = new HashSet<PropertyInfo>();
        private readonly Dictionary<PropertyInfo, CopyAndCompareBucketTypes> _copyAndComparedProperties = new Dictionary<PropertyInfo, CopyAndCompareBucketTypes>();

        private SerializableTypeInfo(Type type)
        {
            Type = type;
            var clientObject = type.GetCustomAttribute<ClientObjectAttribute>(true);
            ClientTypeHint = clientObject?.JavaScriptType;

            TankableChangeTracking_IsTrustedImmutableType = IsTrustedImmutable(type);
            TankableChangeTracking_IsTracksChangesPatternImplemented =
                typeof(ITracksChanges).IsAssignableFrom(type) && type.GetCustomAttribute<ConfirmTrackingAllChangesAttribute>() != null;

            // The managed properties (and their backing fields) of every level above
            // BaseImplementation, so a field of a base level finds its property too.
            var untrackedFields = new HashSet<FieldInfo>();
            for (var level = type; level != null && level != typeof(BaseImplementation) && level != typeof(object); level = level.BaseType)
            {
                foreach (var field in level.GetFields(DeclaredInstanceMembers))
                {
                    untrackedFields.Add(field);
                }

                foreach (var property in level.GetProperties(DeclaredInstanceMembers))
                {
                    var managed = property.GetCustomAttribute<ManagedChangesPropertyAttribute>();
                    if (managed == null)
                    {
                        continue;
                    }

                    var backingField = string.IsNullOrEmpty(managed.BackingFieldName) ? null : level.GetField(managed.BackingFieldName, DeclaredInstanceMembers);
                    if (backingField != null)
                    {
                        _managedPropertyByBackingField[backingField] = property;
                        _backingFieldByManagedProperty[property] = backingField;
                    }

                    if (managed.ChildThatTracksOwnChanges)
                    {
                        _childTracksOwnProperties.Add(property);
                    }
                    else
                    {
                        _copyAndComparedProperties[property] = managed.CopyAndCompareBucketType;
                    }
                }
            }

            TankableChangeTracking_UnTrackedFields = untrackedFields;

            // The lists hold this type's own properties only (callers walk the base types);
            // they stay null when there are none.
            var ownChildTracksOwn = _childTracksOwnProperties.Where(p => p.DeclaringType == type).ToList();
            TankableChangeTracking_ChildTracksOwnProperties = ownChildTracksOwn.Count == 0 ? null : ownChildTracksOwn;
            var ownCopyAndCompared = _copyAndComparedProperties.Where(p => p.Key.DeclaringType == type).ToList();
            TankableChangeTracking_CopyAndComparedProperties = ownCopyAndCompared.Count == 0 ? null : ownCopyAndCompared;
        }

        /// <summary>Gets the type described.</summary>
        public Type Type { get; private set; }

        /// <summary>Gets the type's name.</summary>
        public string Name => Type.Name;

        /// <summary>Gets the client (JavaScript) type of a [ClientObject] type, else null.</summary>
        public string ClientTypeHint { get; private set; }

        /// <summary>Whether change tracking found the type can't be tracked, once for all its instances.</summary>
        public bool TankableChangeTracking_IsDisabled { get; set; }

        /// <summary>Whether the type implements ITracksChanges and confirms it with [ConfirmTrackingAllChanges].</summary>
        public bool TankableChangeTracking_IsTracksChangesPatternImplemented { get; private set; }

        /// <summary>Whether a value of the type can be trusted without tracking: primitives, enums,
        /// strings, decimals, dates, time spans, guids, their nullables and ITrustedImmutable types.</summary>
        public bool TankableChangeTracking_IsTrustedImmutableType { get; private set; }

        /// <summary>The instance fields of the type and its base types up to BaseImplementation,
        /// which change tracking must confirm.</summary>
        public HashSet<FieldInfo> TankableChangeTracking_UnTrackedFields { get; private set; }

        /// <summary>This type's managed properties that hold a child tracking its own changes, or null.</summary>
        public IReadOnlyList<PropertyInfo> TankableChangeTracking_ChildTracksOwnProperties { get; private set; }

        /// <summary>This type's managed properties compared by copy, with their bucket, or null.</summary>
        public IReadOnlyList<KeyValuePair<PropertyInfo, CopyAndCompareBucketTypes>> TankableChangeTracking_CopyAndComparedProperties { get; private set; }

        public bool TankableChangeTracking_IsChildTracksOwn(PropertyInfo property)
        {
            return property != null && _childTracksOwnProperties.Contains(Normalize(property));
        }

        public bool TankableChangeTracking_TryGetCopyAndComparedPropertyBucket(PropertyInfo property, out CopyAndCompareBucketTypes bucketType)
        {
            bucketType = CopyAndCompareBucketTypes.Undefined;
            return property != null && _copyAndComparedProperties.TryGetValue(Normalize(property), out bucketType);
        }

        public bool TankableChangeTracking_TryGetManagedPropertyForBackingField(FieldInfo field, out PropertyInfo property)
        {
            property = null;
            return field != null && _managedPropertyByBackingField.TryGetValue(field, out property);
        }

        public bool TankableChangeTracking_TryGetBackingFieldForManagedProperty(PropertyInfo property, out FieldInfo backingField)
        {
            backingField = null;
            return property != null && _backingFieldByManagedProperty.TryGetValue(Normalize(property), out backingField);
        }

        /// <summary>Gets the information of a type.</summary>
        public static SerializableTypeInfo GetTypeInfo(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            return s_cache.GetOrAdd(type, t => new SerializableTypeInfo(t));
        }

        /// <summary>Gets the information of a value's type.</summary>
        public static SerializableTypeInfo GetTypeInfo(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return GetTypeInfo(value.GetType());
        }

        /// <summary>
        /// Gets an attribute of a member, reading the member's attributes once into the cache
        /// slot the caller keeps for it.
        /// </summary>
        public static T GetCustomAttribute<T>(MemberInfo member, ref IEnumerable<Attribute> attributes) where T : Attribute
        {
            if (attributes == null)
            {
                attributes = member.GetCustomAttributes(true).OfType<Attribute>().ToArray();
            }

            return attributes.OfType<T>().FirstOrDefault();
        }

        private static PropertyInfo Normalize(PropertyInfo property)
        {
            // A PropertyInfo taken from a derived type differs from the declaring type's one.
            if (property.ReflectedType != property.DeclaringType && property.DeclaringType != null)
            {
                return property.DeclaringType.GetProperty(property.Name, DeclaredInstanceMembers) ?? property;
            }

            return property;
        }

        private static bool IsTrustedImmutable(Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            return underlying.IsPrimitive || underlying.IsEnum || s_trustedImmutableTypes.Contains(underlying)
                || typeof(ITrustedImmutable).IsAssignableFrom(underlying);
        }
    }
}
