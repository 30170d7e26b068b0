using System.ComponentModel;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// An enumeration containing possible results from updating applications subscribed
    /// with Satellite.
    /// </summary>
    public enum ForceUpdateResult : short
    {
        /// <summary>
        /// This state indicates an unexpected parameter, perhaps the target application
        /// was not found. It is not expected to be returned from the Agent and is used
        /// a client side API error code.
        /// </summary>
        InvalidValue = -2,


        /// <summary>
        /// An unknown error occurred during an update. This often indicates the agent
        /// was not installed, since applications are treated as unknown until the Agent
        /// can resolve them.
        /// </summary>
        UnknownFailure = -1,


        /// <summary>
        /// All requested applications were successfully updated.
        /// </summary>
        [Description( "Success With Updates" )]
        SucceededWithUpdates = 0,


        /// <summary>
        /// The Agent exceeded the requested timeout before successfully updating the application.
        /// </summary>
        [Description( "Exceeded Timeout" )]
        TimedOut = 1,


        /// <summary>
        /// An updated failed for a reason other than timeout or the application was not
        /// found.
        /// </summary>
        [Description( "Failure With Updates" )]
        FailedWithUpdates = 2,


        /// <summary>
        /// The application was not subscribed with the machine's server labels. All software
        /// that is updated by satellite is determined via Admin. This indicates the application
        /// was not specified for this machine's server label.
        /// </summary>
        [Description( "Application Not Subscribed" )]
        NotSubscribedToApplication = 3,


        /// <summary>
        /// A success status to indicate the application successfully updated. However, it also
        /// indicates the application had already been updated or there were no updates for
        /// the application. For example, if you requested an update twice in a row, the second
        /// request to an application w/ no updates, would result in this value.
        /// </summary>
        [Description( "Success Without Updates" )]
        NoUpdatesForApplication = 4,


        /// <summary>
        /// Previous call results do not exist. This indicates the agent's request to check
        /// for updated applications has not contacted the server yet. This can happen on the Agent's
        /// initial install.
        /// </summary>
        ResultRegistryDoesNotExist = 6,


        /// <summary>
        /// The client is determined not to have a valid installation of Satellite.
        /// </summary>
        SatelliteNotFullyInstalled = 7,


        /// <summary>
        /// The agent updated the application as requested.
        /// </summary>
        [Description( "Updated" )]
        Updated = 8,


        /// <summary>
        /// The request was cancelled before the agent produced a result.
        /// </summary>
        [Description( "Cancelled" )]
        Cancelled = 9,


        /// <summary>
        /// The request could not be queued or signalled, or the agent stored no result for it.
        /// </summary>
        [Description( "Failed" )]
        Failed = 10,


        /// <summary>
        /// The agent's registry could not be opened to read the result.
        /// </summary>
        NoRegoPermission = 11,


        /// <summary>
        /// The agent stored a result that is not a value of this enumeration.
        /// </summary>
        InvalidReturnValue = 12
    }
}
