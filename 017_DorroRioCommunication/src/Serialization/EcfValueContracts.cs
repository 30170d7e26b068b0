// Date and time values (and the surrogate contract) the ECF serializers write in the server's M formats
// (LocalDate/LocalTime/LocalInstant/OffsetInstant/ZonedInstantSerializer).
namespace DorroRio.Communication.Serialization
{
    public interface ILocalDateEcfValue
    {
        int ToMDate();
    }

    public interface ILocalTimeEcfValue
    {
        int ToMTime();
    }

    /// <summary>What every instant value has: its M instant. Instant values are sent as such only to servers that list InstantTypes.</summary>
    public interface IInstantTypeBase
    {
        long ToMInstant();
    }

    public interface ILocalInstantEcfValue : IInstantTypeBase
    {
    }

    public interface IOffsetInstantEcfValue : IInstantTypeBase
    {
        string GetTimeZoneMarker();

        int GetOffsetFromUtc();
    }

    public interface IZonedInstantEcfValue : IInstantTypeBase
    {
        string GetTimeZoneMarker();

        int GetOffsetFromUtc();

        string GetTimeZoneId();
    }

    /// <summary>Marks an object sent and received in place of another (see the generic forms).</summary>
    public interface IEcfSerializationSurrogateMarker
    {
    }

    /// <summary>An object that is written as, and filled from, an object of its own type T.</summary>
    public interface IEcfSerializationSurrogateMarker<T> : IEcfSerializationSurrogateMarker
    {
        T GetObjectToSerialize();

        void SetDeserializedObject(T deserializedObject);
    }

    /// <summary>An object written as a TSerialized and filled from a TDeserialized the serializer creates.</summary>
    public interface IEcfSerializationSurrogateMarker<TSerialized, TDeserialized> : IEcfSerializationSurrogateMarker
    {
        TSerialized GetObjectToSerialize();

        void SetDeserializedObject(TDeserialized deserializedObject);
    }
}
