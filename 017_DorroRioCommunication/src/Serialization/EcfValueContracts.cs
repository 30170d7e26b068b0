// Date and time values the ECF serializers write in the server's M formats; no part defines these contracts.
// Written from their serializers (LocalDate/LocalTime/LocalInstant/OffsetInstant/ZonedInstantSerializer).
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

    public interface ILocalInstantEcfValue
    {
        long ToMInstant();
    }

    public interface IOffsetInstantEcfValue
    {
        long ToMInstant();

        string GetTimeZoneMarker();

        int GetOffsetFromUtc();
    }

    public interface IZonedInstantEcfValue
    {
        long ToMInstant();

        string GetTimeZoneMarker();

        int GetOffsetFromUtc();

        string GetTimeZoneId();
    }
}
