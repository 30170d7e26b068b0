/*
 * Looks up one IIS application on the local IIS configuration by website name and application
 * path. It reports whether the application exists, the physical path of its first virtual
 * directory, and the state of its application pool. Each public method opens and disposes its own
 * ServerManager, so every answer reflects the configuration at the time of that call. No IIS
 * objects are kept between calls.
 */
using Microsoft.Web.Administration;
using System;

namespace Epic.Release.Validation.Web
{
    internal class IisApplicationEvaluator : IIisApplicationEvaluator
    {
        private readonly IIisApplicationDefinition _applicationDefinition;

        public IisApplicationEvaluator(IIisApplicationDefinition applicationDefinition)
        {
            if (applicationDefinition == null)
            {
                throw new ArgumentNullException("applicationDefinition");
            }

            _applicationDefinition = applicationDefinition;
        }

        public bool DoesApplicationExist()
        {
            using (var serverManager = new ServerManager())
            {
                var app = GetApplication(serverManager);
                return app != null;
            }
        }

        /// <summary>
        /// Returns an empty string both when the application is missing and when it has no virtual
        /// directories, so callers cannot tell those two cases apart.
        /// </summary>
        public string GetPhysicalPath()
        {
            using (var serverManager = new ServerManager())
            {
                Application application = GetApplication(serverManager);
                if (application != null && application.VirtualDirectories.Count > 0)
                {
                    return application.VirtualDirectories[0].PhysicalPath;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other two lookups, a missing application throws InvalidOperationException
        /// here. An application whose pool name matches no pool yields null rather than a state.
        /// </summary>
        public ObjectState? GetAppPoolState()
        {
            using (var serverManager = new ServerManager())
            {
                Application application = GetApplication(serverManager);

                if (application == null)
                {
                    throw new InvalidOperationException("The application " + _applicationDefinition.ApplicationPath + 
                        " does not exist in website " + _applicationDefinition.WebsiteName + ".");
                }

                var appPool = serverManager.ApplicationPools[application.ApplicationPoolName];
                return appPool?.State;
            }
        }

        /// <summary>
        /// The ServerManager passed in must still be open. A null site short-circuits to a null
        /// application.
        /// </summary>
        private Application GetApplication(ServerManager serverManager)
        {
            var site = serverManager.Sites[_applicationDefinition.WebsiteName];
            return site?.Applications[_applicationDefinition.ApplicationPath];
        }
    }
}
