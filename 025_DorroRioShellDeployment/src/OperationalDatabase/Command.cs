using Epic.Release.Communication.OperationalDatabase;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>Operational database commands related to installing/updating Hyperspace web.</summary>
    public static class Command
    {
        /// <exception cref="OdbException"></exception>
        public static GetRegisteredAppsResponse GetRegisteredApps(IOdbConnection connection, GetRegisteredAppsRequest request)
        {
            // The request must be assigned before Execute, and Response is read only after Execute
            // returns.
            var command = connection.CreateCommand<GetRegisteredAppsRequest, GetRegisteredAppsResponse>("Epic.Release.Deployment.GetRegisteredSites");
            command.Request = request;
            command.Execute();
            return command.Response;
        }
    }
}
