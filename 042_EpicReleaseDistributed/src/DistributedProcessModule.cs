/*
 * Gives the entry assembly's path, or null when there is none.
 */
using System.Reflection;

namespace Epic.Release.Distributed
{
    internal class DistributedProcessModule : IDistributedProcessModule
    {
        public string GetProcessPath() => Assembly.GetEntryAssembly()?.Location;
    }
}
