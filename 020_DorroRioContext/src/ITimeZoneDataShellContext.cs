/*
 * A shell context that tracks which time zone IDs have already been loaded.
 */
namespace DorroRio.Context
{
    public interface ITimeZoneDataShellContext : IShellContext
    {
        bool IsTimeZoneInfoLoaded(string tzId);

        void SetTimeZoneInfoLoaded(string tzId);
    }
}
