/*
 * Gives an Application value's name as its description text, via ToDescription.
 */
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.ClientApi
{
    public static class ApplicationEnumOperations
    {
        public static string GetAppName(this Application app)
        {
            return app.ToDescription();
        }
    }
}
