/*
 * Collects the distinct client IDs reported since the last flush and hands them as one list to an
 * audit factory, then empties the list. ClientIDUsed and FlushData lock on the same list, so
 * adding and flushing never overlap. The default factory sends the list to the "AuditAPIUsage"
 * service command and logs any exception instead of throwing it.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class ClientIDUsageTracker
    {
        public static ClientIDUsageTracker Instance { get; set; } = new ClientIDUsageTracker(new DefaultClientIDUsageTrackerFactory());
        /// <summary>
        /// Holds each reported ID once, in first-seen order, and also serves as the lock object for
        /// both methods.
        /// </summary>
        private List<string> ClientIDsUsed { get; set; } = new List<string>();

        internal ClientIDUsageTracker(IClientIDUsageTrackerFactory factory)
        {
            Factory = factory;
        }

        private IClientIDUsageTrackerFactory Factory { get; set; }

        public void ClientIDUsed(string clientID)
        {
            lock (ClientIDsUsed)
            {
                // The Contains check is a linear scan that drops repeats: reporting "A", "B", "A"
                // stores ["A", "B"].
                if (!ClientIDsUsed.Contains(clientID))
                {
                    ClientIDsUsed.Add(clientID);
                }
            }
        }

        public void FlushData()
        {
            lock (ClientIDsUsed)
            {
                // AuditUsage receives this same list instance, which is cleared as soon as the
                // call returns. The lock is held for the whole service call, so ClientIDUsed
                // callers wait. An empty list is still sent.
                Factory.AuditUsage(ClientIDsUsed);
                ClientIDsUsed.Clear();
            }
        }
    }

    public class DefaultClientIDUsageTrackerFactory : IClientIDUsageTrackerFactory
    {
        public void AuditUsage(List<string> clientIDs)
        {
            try
            {
                // This does not use the service manager, so may not support impersonation
                ServiceLayer.Instance.ExecuteCommand(new ServiceExecutionArgs()
                {
                    Identifier = "AuditAPIUsage",
                    MaintainServiceObject = false,
                    RequestObject = new AuditAPIUsageRequest()
                    {
                        ClientIDs = clientIDs
                    }
                });
            }
            catch (System.Exception ex)
            {
                // Because the exception is swallowed here, FlushData still clears the list, so IDs
                // from a failed audit are dropped.
                MessageLogging.Log("Exception encountered while attempting to audit client id usage: " + ServiceLayer.GetExceptionMessages(ex), TraceEventType.Error);
            }
        }
    }
}
