using System.Collections.Generic;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The model class for SetServiceState.
    /// </summary>
    public class SetServiceStateModel
    {
        /// <summary>The list of service names to start or stop</summary>
        public IList<string> ServiceNames { get; set; }

        /// <summary>Whether or not the services should be set to stopped (set to false to start the services instead)</summary>
        public bool ShouldStop { get; set; }

        /// <summary>
        ///     Only issue a warning if the stop operation is being attempted and the service doesn't exist.
        ///     Otherwise, an error will be reported.
        /// </summary>
        public bool OnlyWarnIfNotExistsAndStopping { get; set; }
    }
}
