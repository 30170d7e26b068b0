// The serialization contracts the ECF serializer, its value/complex serializers and the connection use
// (StringSerializer, ObjectSerializer, DynamicObjectSerializer, EcfSerializer, ServerRequest).
using System;
using System.Collections.Generic;
using System.Text;

namespace DorroRio.Communication.Serialization
{
    /// <summary>Turns a simple value into the text sent to the server and back.</summary>
    public interface IValueSerializer
    {
        string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues);

        void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value);

        /// <summary>Whether types assignable to the registered type may use this serializer too.</summary>
        bool SupportsAssignableTypes { get; }
    }

    /// <summary>Writes and reads an object made of named properties.</summary>
    public interface IComplexSerializer
    {
        void Serialize(object value, List<string> propertiesToSerialize, IEcfSerializer ecfSerializer);

        void StartObjectDeserialization(object deserializedObject);

        void DeserializeProperty(object parentObject, object parentTypeInfoObject, string propertyName, string serializedValue, IEcfSerializer ecfSerializer);

        void ResetProperty(object parentObject, string propertyName);

        void EndObjectDeserialization(object deserializedObject);
    }

    /// <summary>Builds an object property by property while a response is read.</summary>
    public interface IObjectBuilder
    {
        Type InitializeProperty(object parentObject, object parentTypeInfoObject, string propertyName, out object propertyValue, Dictionary<string, object> context);

        void SetProperty(object parentObject, object parentTypeInfoObject, string propertyName, object propertyValue, bool isAppend);

        void StartObjectDeserialization(object objectToDeserialize, object typeInfoObject);

        void ResetProperty(object parentObject, object parentTypeInfoObject, string propertyName);

        void EndObjectDeserialization(object deserializedObject, object typeInfoObject);
    }

    /// <summary>What a complex serializer may ask of the serializer writing or reading it.</summary>
    public interface IEcfSerializer
    {
        void StartObjectSerialization();

        void SerializeProperty(string propertyName, object propertyValue, Dictionary<string, object> contextValues);

        void DeserializeProperty(string serializedValue, Type propertyType, Dictionary<string, object> contextValues, ref object propertyValue);

        void DeserializeProperty(string serializedValue, IEcfDynamicObject parentObj, string propertyName, Type propertyType, Dictionary<string, object> contextValues, ref object propertyValue);

        Dictionary<string, object> ConnectionContexts { get; }
    }

    /// <summary>What the connection asks of the serializer for one command.</summary>
    internal interface IEcfInternalSerializer
    {
        void InitializeSerialization();

        void Serialize(object request);

        void SerializeContextValues(Dictionary<string, object> contextValues);

        void FinalizeSerialization();

        void Deserialize(Dictionary<int, StringBuilder> paramValues, Dictionary<int, string> paramNames, object response, bool createdNewResponse);

        void ResetProperty(object parentObject, string propertyName);
    }
}

namespace DorroRio.Communication
{
    using DorroRio.Communication.Serialization;

    /// <summary>Hooks an object runs around its own serialization.</summary>
    public interface IEcfSerializable
    {
        /// <summary>False limits what is sent to the names BeforeSerialize leaves in the list.</summary>
        bool SerializeAllProperties { get; }

        void BeforeSerialize(List<string> propertiesToSend);

        void AfterSerialize();

        bool IsSerializing { get; set; }

        void BeforeDeserialize(bool isNewInstance);

        void AfterDeserialize();
    }

    /// <summary>An object whose properties are described at run time rather than by its class.</summary>
    public interface IEcfDynamicObject
    {
        IEnumerable<KeyValuePair<string, object>> GetPropertiesToSerialize();

        object GetMetaData(string propertyName, string metaDataName, Type metaDataType);

        Type GetPropertyType(string propertyName);

        Type GetColumnDataType(string propertyName, string columnName);

        object GetChildProperty(string propertyName);

        object Create(object parent, string propertyName);

        void SetValue(string propertyName, object value);

        void ResetProperty(string propertyName);

        void BeforeDeserialized();

        void Deserialized();

        void DisablePropertyChangedEvents();

        void EnablePropertyChangedEvents();

        bool IsEncrypted { get; }
    }

    /// <summary>Creates the dynamic request/response object of a command by name ("Command.Request").</summary>
    public interface IDynamicObjectFactory
    {
        object Create(string name);
    }

    /// <summary>Creates one object from one result of a result list.</summary>
    public interface IResultListClassFactory<TClassType>
    {
        TClassType Create(Result r);
    }
}
