/*
 * Counts feature usage for the signed-in user and sends the totals to the service layer as a
 * "FeatureTracking" command. The pending feature list and the token of the user it belongs to are
 * static, and one lock guards both. Store merges counts by feature ID. When the current user token
 * differs from the stored one, Store first flushes the previous user's counts. Send enqueues one
 * request on a work queue and then resets the list and the token.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public static class FeatureTracking
    {
#pragma warning disable 0414
        public const string LAUNCHER_FEATURE_ID = "34665";
#pragma warning restore 0414
        static private string _userToken = null;
        static private List<Feature> _features = new List<Feature>();
        static private readonly object _featureLock = new object();
        private static readonly WorkQueueProcessor<CommandExecutionWorkUnit> _workQueue = new WorkQueueProcessor<CommandExecutionWorkUnit>();

        /// <summary>
        /// Main interface for storing a Feature for later send by Send().
        /// </summary>
        public static void Store(string featureID, int count)
        {
            lock (_featureLock)
            {
                // capture the incoming userToken
                string incomingToken = ServiceLayer.Instance.UserToken;
                // An empty token means nothing is pending for any user, either at startup or right
                // after Send reset it, so the incoming user simply takes over.
                if (String.IsNullOrEmpty(_userToken))
                {
                    _userToken = incomingToken; // first record
                }
                // otherwise, check for user change
                else if (_userToken != incomingToken)
                {
                    // Send takes _featureLock again; C# locks are re-entrant on the same thread,
                    // so this does not deadlock. Send leaves the token empty, and the next line
                    // replaces it with the new user's token.
                    Send(); // send accumulated features for old user
                    _userToken = incomingToken;
                }

                bool found = false;
                // Linear search by ID: storing ("A", 2) and then ("A", 3) leaves one entry with
                // count 5.
                foreach (Feature f in _features)
                {
                    if (f.Id == featureID)
                    {
                        f.Count += count;
                        found = true;
                        break;
                    }
                }
                if (!found)
                    _features.Add(new Feature(featureID, count));
            }
        }


        /// <summary>
        /// Flushes the Feature stream.
        /// </summary>
        public static void Send()
        {
            lock (_featureLock)
            {
                // There is nothing to send when no counts are pending or when an earlier flush
                // cleared the token.
                if (_features.Count == 0 || _userToken == "")
                    return;

                // Inject override UserToken with this parameter, if we were caching features and the user changed
                string injection = String.Empty;

                bool tokenHasChanged = _userToken != ServiceLayer.Instance.UserToken;

                // When Store calls this on a user change, the stored token belongs to the previous
                // user, so it is appended as an override and the counts are not credited to the
                // current user.
                if (tokenHasChanged)
                    injection = "^UserToken=" + _userToken;

                object requestObject = ServiceLayer.Instance.BuildCommandRequest("FeatureTracking", "Features={{0}}" + injection, new object[] { _features }, null);

                ServiceExecutionArgs args = new ServiceExecutionArgs()
                {
                    Identifier = "FeatureTracking",
                    RequestObject = requestObject,
                    ScreenIdentifier = String.Empty,
                    MaintainServiceObject = false
                };

                _workQueue.Enqueue(String.Empty, new CommandExecutionWorkUnit() { CommandArguments = args, WorkflowContext = "Feature Tracking" });

                // A fresh list is assigned instead of clearing the old one, so the list handed to
                // the request is not emptied here.
                _features = new List<Feature>();
                _userToken = String.Empty;
            }
        }

        /// <summary>
        /// Called on application exit.
        /// </summary>
        public static void Dispose()
        {
            // Disposes the shared work queue that Send enqueues onto.
            _workQueue.Dispose(true);
        }
    }
}
