// What the ECF object serializer knows of a class it writes or reads; no part defines it. Written from its callers
// (ObjectSerializer, EcfSerializer, DeserializationObject, EcfConnection): a class takes part when it carries a data
// contract ([DataContract] of this assembly or of System.Runtime.Serialization, or [DataSynchronizationContract]), and
// its properties marked as data members ([DataMember] or [DataSynchronizationMember]) are the ones sent and received.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DorroRio.Attributes;

namespace DorroRio.Communication.Serialization
{
    /// <summary>Which way a UTF-8 marked property is converted.</summary>
    internal enum UTF8Direction
    {
        INBOUND
    }

    internal sealed class SerializableTypeInfo
    {
        private static readonly ConcurrentDictionary<Type, SerializableTypeInfo> s_cache = new ConcurrentDictionary<Type, SerializableTypeInfo>();

        private readonly Dictionary<string, PropertyInfo> _properties = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
        private readonly List<PropertyInfo> _orderedProperties = new List<PropertyInfo>();

        private SerializableTypeInfo(Type type)
        {
            Type = type;
            IsDatabaseSerializable = type.IsDefined(typeof(DataContractAttribute), true)
                || type.IsDefined(typeof(System.Runtime.Serialization.DataContractAttribute), true)
                || type.IsDefined(typeof(DataSynchronizationContractAttribute), true);

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (property.GetIndexParameters().Length > 0 || _properties.ContainsKey(property.Name))
                {
                    continue;
                }

                if (property.IsDefined(typeof(DataMemberAttribute), true)
                    || property.IsDefined(typeof(System.Runtime.Serialization.DataMemberAttribute), true)
                    || property.IsDefined(typeof(DataSynchronizationMemberAttribute), true))
                {
                    _properties.Add(property.Name, property);
                    _orderedProperties.Add(property);
                }
            }
        }

        public Type Type { get; private set; }

        public bool IsDatabaseSerializable { get; private set; }

        public static SerializableTypeInfo GetTypeInfo(object value)
        {
            return GetTypeInfo(value.GetType());
        }

        public static SerializableTypeInfo GetTypeInfo(Type type)
        {
            return s_cache.GetOrAdd(type, t => new SerializableTypeInfo(t));
        }

        /// <summary>The value of the named data member of <paramref name="value"/>, or null when it has none.</summary>
        public static object GetPropertyValue(object value, string propertyName)
        {
            PropertyInfo property = GetTypeInfo(value).GetProperty(propertyName);
            return property?.GetValue(value, null);
        }

        public IEnumerable<PropertyInfo> GetDatabaseSerializableProperties()
        {
            return _orderedProperties;
        }

        public PropertyInfo GetProperty(string propertyName)
        {
            return GetProperty(propertyName, false);
        }

        public PropertyInfo GetProperty(string propertyName, bool ignoreCase)
        {
            if (propertyName == null)
            {
                return null;
            }

            if (_properties.TryGetValue(propertyName, out PropertyInfo property))
            {
                return property;
            }

            return ignoreCase ? _orderedProperties.FirstOrDefault(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase)) : null;
        }

        /// <summary>Data members with a setter are filled from the server.</summary>
        public bool AllowReceiveFromDatabase(string propertyName)
        {
            PropertyInfo property = GetProperty(propertyName, true);
            return property != null && property.CanWrite;
        }

        /// <summary>Every readable data member goes to the server; none is forced past the caller's list.</summary>
        public bool AllowSendToDatabase(string propertyName, ref bool alwaysSend)
        {
            alwaysSend = false;
            PropertyInfo property = GetProperty(propertyName);
            return property != null && property.CanRead;
        }

        public bool IsPropertyUTF8(string propertyName, ref UTF8Direction direction)
        {
            PropertyInfo property = GetProperty(propertyName, true);
            if (property == null || !property.IsDefined(typeof(UTF8Attribute), true))
            {
                return false;
            }

            direction = UTF8Direction.INBOUND;
            return true;
        }
    }
}
