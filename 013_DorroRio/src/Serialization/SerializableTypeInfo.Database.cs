// The database (ECF) side of SerializableTypeInfo, which DorroRio.Communication's serializers ask of a class
// (ObjectSerializer, EcfSerializer, DeserializationObject, EcfConnection).
// A class takes part when it carries a data contract ([DataContract], of System.Runtime.Serialization or of
// DorroRio.Communication, or [DataSynchronizationContract]); its data members ([DataMember] or
// [DataSynchronizationMember]) are what is sent and received. The attributes of DorroRio.Communication, which this
// assembly cannot reference, are known by their names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DorroRio.Attributes;

namespace DorroRio.Serialization
{
    /// <summary>Which way a UTF-8 marked property is converted.</summary>
    public enum UTF8Direction
    {
        INBOUND
    }

    public sealed partial class SerializableTypeInfo
    {
        private List<PropertyInfo> _databaseProperties;
        private Dictionary<string, PropertyInfo> _databasePropertyByName;

        // The boxed flag, null until first asked (a reference is written whole, so no thread reads half of it).
        private object _isDatabaseSerializable;

        /// <summary>Whether the type carries a data contract, so the ECF serializer may write and read it.</summary>
        public bool IsDatabaseSerializable
        {
            get
            {
                return (bool)(_isDatabaseSerializable ?? (_isDatabaseSerializable =
                    Type.GetCustomAttributes(true).Any(a => a is DataSynchronizationContractAttribute || a.GetType().Name == "DataContractAttribute")));
            }
        }

        /// <summary>The data members of the type, in declaration order.</summary>
        public IEnumerable<PropertyInfo> GetDatabaseSerializableProperties()
        {
            if (_databaseProperties == null)
            {
                var properties = new List<PropertyInfo>();
                foreach (PropertyInfo property in Type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (property.GetIndexParameters().Length == 0 && properties.All(p => p.Name != property.Name)
                        && property.GetCustomAttributes(true).Any(a => a is DataSynchronizationMemberAttribute || a.GetType().Name == "DataMemberAttribute"))
                    {
                        properties.Add(property);
                    }
                }

                _databaseProperties = properties;
            }

            return _databaseProperties;
        }

        /// <summary>The value of the data member of <paramref name="value"/> named so on the wire, or null when it has none.</summary>
        public static object GetPropertyValue(object value, string propertyName)
        {
            PropertyInfo property = GetTypeInfo(value).GetProperty(propertyName);
            return property?.GetValue(value, null);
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

            IEnumerable<PropertyInfo> properties = GetDatabaseSerializableProperties();
            Dictionary<string, PropertyInfo> byName = _databasePropertyByName
                ?? (_databasePropertyByName = properties.ToDictionary(GetDataMemberName, StringComparer.Ordinal));
            PropertyInfo property;
            return byName.TryGetValue(propertyName, out property)
                ? property
                : (ignoreCase ? properties.FirstOrDefault(p => string.Equals(GetDataMemberName(p), propertyName, StringComparison.OrdinalIgnoreCase)) : null);
        }

        /// <summary>The name a data member goes by on the wire: the Name of its [DataMember], else the property's name.</summary>
        public static string GetDataMemberName(PropertyInfo property)
        {
            object member = property.GetCustomAttributes(true).FirstOrDefault(a => a.GetType().Name == "DataMemberAttribute");
            return member?.GetType().GetProperty("Name")?.GetValue(member, null) as string ?? property.Name;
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
