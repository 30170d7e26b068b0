/*
 * Normalizes the statuses in a posted result collection. MigrateResultCollection first re-maps
 * statuses from clients with a major version below 93 out of the older numbering. It then checks
 * every result against the current status enum. Both passes change the results in place and report
 * problems by attaching an error message; no result is removed and nothing is thrown.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Extensions;

namespace Epic.Release.Distributed.ActionJobs.BackwardsCompatable
{
    /// <summary>
    /// Helper object for calling methods that migrate results for different versions of serialized DistributedActionStatus and results
    /// </summary>
    public class PostActionResultsMigrationHelper
    {
        /// <summary>
        /// Migrates the results contained in a DistributedResultsCollection as necessary.
        /// </summary>
        /// <param name="givenCollection">The DistributedResultsCollection associated with the request that should be migrated</param>
        /// <param name="clientVersion">The version of the client that sent the requests to the server</param>
        public void MigrateResultCollection(DistributedResultCollection givenCollection, Version clientVersion)
        {
            // A client at 92.x is migrated, while a client at 93.0 or later goes straight to
            // validation.
            if (clientVersion.Major < 93)
            {
                UpdateStatusValuesToMay2020(givenCollection);
            }

            // This runs for every client version, so migrated results are validated too.
            ThrowOutResultsWithInvalidStatuses(givenCollection);
        }

        private void UpdateStatusValuesToMay2020(DistributedResultCollection givenCollection)
        {
            foreach (var currentResult in givenCollection.Results)
            {
                // The raw short value is taken so the same number can be reinterpreted under the
                // older enum's numbering, not the current one's.
                var oldStatus = (short) currentResult.Status;
                DistributedActionStatus updatedStatus;
                // On failure the default case has already set updatedStatus to Error, so the
                // assignment below still runs. The result ends up as Error, with a message naming
                // its original number.
                if (!TryMigrateStatus((DistributedActionStatusNov2019) oldStatus, out updatedStatus))
                {
                    currentResult.AddObservedMessage(GetInvalidStatusMessage(oldStatus, true));
                }
                currentResult.Status = updatedStatus;
            }
        }

        /// <summary>
        /// Each known older member maps to the current member of the same name. Any other number,
        /// including one the older enum never defined, gives Error and false.
        /// </summary>
        private bool TryMigrateStatus(DistributedActionStatusNov2019 status, out DistributedActionStatus newStatus)
        {
            switch (status)
            {
                case DistributedActionStatusNov2019.Created:
                    newStatus = DistributedActionStatus.Created;
                    return true;

                case DistributedActionStatusNov2019.Error:
                    newStatus = DistributedActionStatus.Error;
                    return true;

                case DistributedActionStatusNov2019.ManualRetry:
                    newStatus = DistributedActionStatus.ManualRetry;
                    return true;

                case DistributedActionStatusNov2019.MaxAttemptsReached:
                    newStatus = DistributedActionStatus.MaxAttemptsReached;
                    return true;

                case DistributedActionStatusNov2019.None:
                    newStatus = DistributedActionStatus.None;
                    return true;

                case DistributedActionStatusNov2019.Sent:
                    newStatus = DistributedActionStatus.Sent;
                    return true;

                case DistributedActionStatusNov2019.ServerBusy:
                    newStatus = DistributedActionStatus.ServerBusy;
                    return true;

                case DistributedActionStatusNov2019.Success:
                    newStatus = DistributedActionStatus.Success;
                    return true;

                case DistributedActionStatusNov2019.Warning:
                    newStatus = DistributedActionStatus.Warning;
                    return true;

                default:
                    newStatus = DistributedActionStatus.Error;
                    return false;
            }
        }

        private void ThrowOutResultsWithInvalidStatuses(DistributedResultCollection givenCollection)
        {
            foreach (var currentResult in givenCollection.Results)
            {
                var status = (short) currentResult.Status;
                // An undefined number only gains an error message; the result and its status are
                // left unchanged.
                if (!Enum.IsDefined(typeof (DistributedActionStatus), status))
                {
                    currentResult.AddObservedMessage(GetInvalidStatusMessage(status, false));
                }
            }
        }

        private ObservedMessage GetInvalidStatusMessage(short status, bool olderVersion)
        {
            // The spaces in both phrases keep the words apart. For example, status 7 with false
            // reads "Message status with ID 7 could not be migrated…".
            var givenVersion = olderVersion ? " from older Satellite " : " ";
            return new ObservedMessage(MessageType.Error, string.Format("Message status{0}with ID {1} could not be migrated, if this continues please reinstall Satellite", givenVersion, status));
        }
    }
}
