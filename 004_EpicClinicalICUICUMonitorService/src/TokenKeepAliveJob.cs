using System;
using System.Diagnostics;
using System.Windows.Threading;

using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Handles continually making a call to the server to avoid token expiration due to inactivity.
    /// </summary>
    public class TokenKeepAliveJob
    {
        object _keepAliveKeyLock = new object();
        /// <summary>
        /// Holds the security object used to extend the user's token's expiration. When null, no behavior is performed.
        /// </summary>
        ScheduledBackgroundJobKey _keepAliveKey;

        /// <summary>
        /// Method that runs the token keep alive operation asynchrounously. Pings server via a background thread performing the "TokenKeepAlive" command, with the given context; this method will run after the background job retrieves a lock to ensure only one keep alive is running at a time.
        /// </summary>
        /// <param name="context">the KeepAlive object</param>
        public static object RunTokenKeepAlive(object context)
        {
            var aliveObj = context as TokenKeepAliveArgs;
            if (aliveObj == null)
                throw new ArgumentException("Token object must be a TokenKeepAliveArgs.");

            // The token is sent as a caret-delimited key=value parameter; a token containing '^'
            // or '=' would change how the parameter string is split.
            string parameter = "^UserToken=" + aliveObj.UserToken;
            var result = ServiceLayer.Instance.ExecuteCommand("TokenKeepAlive", parameter, "", null,
                -1 ,"");
            return result;
        }

        /// <summary>
        /// Complete method for the token keep alive operation; currently does error handling, if an error occurs.
        /// </summary>
        /// <param name="results">The background thread results</param>
        public static void CompleteTokenKeepAlive(ThreadResults<object> results)
        {
            // A wrong context is logged but the error check still runs, so both messages can
            // appear for one run.
            if (!(results.ThreadContext is TokenKeepAliveArgs))
            {
                MessageLogging.Log("Job context must be a TokenKeepAliveArgs.", TraceEventType.Error);
            }
            if (results.Error != null)
            {
                MessageLogging.Log("Access token refresh failed.", TraceEventType.Error);
            }
        }

        /// <summary>
        /// Call to create a new token extension thread for the given user token
        /// </summary>
        public void NewUserToken()
        {
            // Uses whatever token the service layer holds at call time; a later change of token
            // needs another call.
            NewUserToken(ServiceLayer.Instance.UserToken);
        }

        /// <summary>
        /// Call to create a new token extension thread for the given user token
        /// </summary>
        public void NewUserToken(string token)
        {
            // Ends any existing job first so at most one keep-alive job runs per instance. This
            // check is made outside the lock, so two concurrent calls can each add a job and one
            // key is lost.
            if (_keepAliveKey != null)
                ReleaseUserToken();

            lock (_keepAliveKeyLock)
            {
                // Set up keep alive every ten minutes
                _keepAliveKey = ScheduledBackgroundJobManager.Instance.AddJob
                (
                    new CreateScheduledBackgroundJobArgs()
                    {
                        ExecutionInterval = new TimeSpan(0, 10, 0),
                        RunMethod = RunTokenKeepAlive,
                        CompleteMethod = CompleteTokenKeepAlive,
                        InputObject = new TokenKeepAliveArgs() { UserToken = token }
                    },
                    ScheduledBackgroundJobType.Locked
                );
            }
        }

        /// <summary>
        /// Call to ensure the user token is no lognger being kept alive. If it is and you intend for it to be no longer used,
        /// call this method.
        /// </summary>
        public void ReleaseUserToken()
        {
            lock (_keepAliveKeyLock)
            {
                if (_keepAliveKey != null)
                    ScheduledBackgroundJobManager.Instance.EndJob(_keepAliveKey, false);

                // Cleared even when no job existed, leaving the instance ready for a new
                // NewUserToken.
                _keepAliveKey = null;
            }
        }
    }


    /// <summary>
    /// Class for passing arguments to background thread
    /// </summary>
    public class TokenKeepAliveArgs
    {
        /// <summary>
        /// User's given token
        /// </summary>
        public string UserToken { get; set; }
    }
}
