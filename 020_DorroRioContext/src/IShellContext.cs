// Marker of the shell contexts a context hands out through IEpicContext.GetShell<T> (ITimeZoneDataShellContext,
// 008's MonitorEpicContext); it has no members.
namespace DorroRio.Context
{
    public interface IShellContext
    {
    }
}
