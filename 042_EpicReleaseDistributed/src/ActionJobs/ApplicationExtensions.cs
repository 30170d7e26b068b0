using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionJobs
{
    public static class ApplicationExtensions
    {
        /// <summary>
        /// Determine if the Application should be handled as a force download.
        /// </summary>
        /// <param name="app">Application</param>
        public static bool IsForceApplication(this Application app)
        {
            // Every value except NotSet counts, including None, which JobGroupingAppComparer sorts
            // first.
            return app != Application.NotSet;
        }
    }
}
