/*
 * Keeps a map from client ID to a validity flag and answers lookups from it. A newly tracked ID
 * counts as valid at once, and the first tracked ID schedules a background job. Every 45 minutes
 * that job asks the factory which tracked IDs are valid and marks every other tracked ID invalid.
 * Lookups return false for all IDs once the last completed run is more than an hour old. Dispose
 * empties the map and stops the job, and the next TrackClientID schedules a new one.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class ClientIDValidator
    {
        public static ClientIDValidator Instance { get; private set; } = new ClientIDValidator(new DefaultClientIDValidatorFactory());
        private IClientIDValidatorFactory Factory { get; set; }
        /// <summary>
        /// This is longer than the 45-minute refresh, so one late run is tolerated. If a run
        /// finishes at minute 0 and the run due at minute 45 never completes, every lookup from
        /// minute 60 on returns false.
        /// </summary>
        private static TimeSpan MaximumValidTime = TimeSpan.FromHours(1);
        private static TimeSpan RefreshValidityInterval = TimeSpan.FromMinutes(45);
        /// <summary>
        /// MinValue means no run has finished yet. ValidateClientID skips the age check in that
        /// case, so tracked IDs read as valid until the first run.
        /// </summary>
        private DateTime LastValidatedInstant { get; set; } = DateTime.MinValue;
        private Dictionary<string, bool> ClientIDValidity { get; set; } = new Dictionary<string, bool>();

        internal ClientIDValidator(IClientIDValidatorFactory factory)
        {
            Factory = factory;
        }

        public void TrackClientID(string clientIDToTrack)
        {
            if (string.IsNullOrEmpty(clientIDToTrack))
            {
                return;
            }

            lock (ClientIDValidity)
            {
                if (ClientIDValidity.ContainsKey(clientIDToTrack))
                {
                    return;
                }
                // New IDs are treated as valid until the next scheduled run checks them.
                ClientIDValidity[clientIDToTrack] = true;
            }

            // Only the first tracked ID after construction or Dispose schedules a job. Later calls
            // reuse the existing key.
            if (_jobKey == null)
            {
                // We do not have a scheduled validation set up yet, so set one up
                var args = new CreateScheduledBackgroundJobArgs()
                {
                    ExecutionInterval = RefreshValidityInterval,
                    RunMethod = Scheduled_Validation
                };
                _jobKey = ScheduledBackgroundJobManager.Instance.AddJob(args);
            }
        }

        private ScheduledBackgroundJobKey _jobKey;
        /// <summary>
        /// Adapts RunValidation to the job callback signature. The argument is ignored and null is
        /// returned.
        /// </summary>
        private object Scheduled_Validation(object notUsed)
        {
            RunValidation();
            return null;
        }

        internal void RunValidation()
        {
            lock (ClientIDValidity)
            {
                // Snapshot of the keys, so the list sent to the factory does not change while
                // results are applied.
                var clientIDs = ClientIDValidity.Keys.ToList();
                // The factory call runs under the lock, so lookups and tracking wait for it. For
                // example, with A, B and C tracked and [A, C] returned, A and C become true and B
                // false. Returned IDs that are not tracked are ignored.
                var validityResults = Factory.ValidateClientIDs(clientIDs);
                foreach (string s in validityResults)
                {
                    if (ClientIDValidity.ContainsKey(s))
                    {
                        ClientIDValidity[s] = true;
                    }
                }
                foreach (string s in clientIDs)
                {
                    if (!validityResults.Contains(s))
                    {
                        if (ClientIDValidity.ContainsKey(s))
                        {
                            ClientIDValidity[s] = false;
                        }
                    }
                }
                // The timestamp is refreshed even when the factory returned an empty list after an
                // error, which leaves every ID invalid for the next hour.
                LastValidatedInstant = DateTime.UtcNow;
            }
        }

        public bool ValidateClientID(string clientID)
        {
            if (string.IsNullOrEmpty(clientID))
            {
                return false;
            }
            lock (ClientIDValidity)
            {
                if (LastValidatedInstant != DateTime.MinValue)
                {
                    if (DateTime.UtcNow - LastValidatedInstant > MaximumValidTime)
                    {
                        return false;
                    }
                }
                // IDs never passed to TrackClientID, or removed by Dispose, are reported as
                // invalid.
                if (!ClientIDValidity.ContainsKey(clientID))
                {
                    return false;
                }
                return ClientIDValidity[clientID];
            }
        }

        /// <summary>
        /// LastValidatedInstant is not reset, so the one-hour age check still applies to IDs
        /// tracked after Dispose.
        /// </summary>
        public void Dispose()
        {
            lock (ClientIDValidity)
            {
                ClientIDValidity.Clear();
            }
            if (_jobKey != null)
            {
                ScheduledBackgroundJobManager.Instance.EndJob(_jobKey);
                _jobKey = null;
            }
        }

        /// <summary>
        /// Returns an empty list when the service response is missing or the call throws, and
        /// RunValidation treats that as every ID being invalid.
        /// </summary>
        private class DefaultClientIDValidatorFactory : IClientIDValidatorFactory
        {
            public List<string> ValidateClientIDs(List<string> clientIDsToValidate)
            {
                try
                {
                    // This does not use the service manager, so may not support impersonation
                    ValidateClientIDsResponse response = ServiceLayer.Instance.ExecuteCommand(new ServiceExecutionArgs()
                    {
                        Identifier = "ValidateClientIDs",
                        MaintainServiceObject = false,
                        RequestObject = new ValidateClientIDsRequest()
                        {
                            ClientIDs = clientIDsToValidate
                        }
                    }) as ValidateClientIDsResponse;
                    // The "as" cast also yields null when the service returns some other response
                    // type.
                    if (response == null)
                    {
                        MessageLogging.Log("Could not validate client ids", TraceEventType.Error);
                        return new List<string>();
                    }
                    return response.ValidClientIDs;
                }
                catch (Exception ex)
                {
                    MessageLogging.Log("Exception encountered while attempting to validate client ids: " + ServiceLayer.GetExceptionMessages(ex), TraceEventType.Error);
                    return new List<string>();
                }
            }
        }
    }
}
