/*
 * Thin static wrappers over operational database commands: each creates a command by name on the
 * given connection, sets the request when there is one, executes it synchronously and returns the
 * typed response. Register, Unregister and UpdateStatus share the private Execute helper, which
 * always yields a SiteMaintenanceResponse, while GetRegisteredApps and TestSecurity build their
 * commands directly because one returns a different response type and the other sends no request.
 */
using Epic.Release.Communication.OperationalDatabase;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>Operational database commands related to installing/updating Hyperspace web.</summary>
    public static class Command
    {
        /// <exception cref="OdbException"></exception>
        public static GetRegisteredAppsResponse GetRegisteredApps(IOdbConnection connection, GetRegisteredAppsRequest request)
        {
            // The server-side command is named GetRegisteredSites, although the wrapper and its
            // types speak of apps.
            var command = connection.CreateCommand<GetRegisteredAppsRequest, GetRegisteredAppsResponse>("Epic.Release.Deployment.GetRegisteredSites");
            command.Request = request;
            command.Execute();
            return command.Response;
        }

        /// <exception cref="OdbException"></exception>
        public static SiteMaintenanceResponse Register(IOdbConnection connection, RegisterRequest request)
        {
            return Execute(connection, "Epic.Release.Deployment.RegisterSite", request);
        }

        /// <exception cref="OdbException"></exception>
        public static SiteMaintenanceResponse Unregister(IOdbConnection connection, UnregisterRequest request)
        {
            return Execute(connection, "Epic.Release.Deployment.UnregisterSite", request);
        }

        /// <exception cref="OdbException"></exception>
        public static SiteMaintenanceResponse UpdateStatus(IOdbConnection connection, SetStatusRequest request)
        {
            return Execute(connection, "Epic.Release.Deployment.SetSiteStatus", request);
        }

        /// <exception cref="OdbException"></exception>
        public static SiteMaintenanceResponse TestSecurity(IOdbConnection connection)
        {
            // This command carries no request, so only the response type is given to
            // CreateCommand.
            var command = connection.CreateCommand<SiteMaintenanceResponse>("Epic.Release.Deployment.TestSiteAdminSecurity");
            command.Execute();
            return command.Response;
        }

        /// <summary>
        /// Generic over the request type, so the three site maintenance commands that return
        /// SiteMaintenanceResponse share one create, set, execute sequence.
        /// </summary>
        private static SiteMaintenanceResponse Execute<TRequest>(IOdbConnection connection, string commandName, TRequest request)
        {
            var command = connection.CreateCommand<TRequest, SiteMaintenanceResponse>(commandName);
            command.Request = request;
            command.Execute();
            return command.Response;
        }
    }
}
