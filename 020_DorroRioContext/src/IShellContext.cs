// Marker of the shell contexts a context hands out through IEpicContext.GetShell<T>; no part defined it. Written from
// its users (IEpicContext, ITimeZoneDataShellContext, 008's MonitorEpicContext), which name no member of it.
namespace DorroRio.Context
{
    public interface IShellContext
    {
    }
}
