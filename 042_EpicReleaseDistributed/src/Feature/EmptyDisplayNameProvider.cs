/*
 * Display name provider that returns an empty string for any version.
 */
namespace Epic.Release.Distributed.Feature
{
    public class EmptyDisplayNameProvider<T> : IVersionDisplayNameProvider<T>
    {
        public string GetDisplayName(T version)
        {
            return string.Empty;
        }
    }
}
