/*
 * Runs a check through an in-process .NET implementation or by calling the check service on the
 * resource's host over WCF. The constructor picks the path. If a .NET implementation is registered
 * for the mnemonic, no endpoint is set up. Otherwise, for a host with a positive pull listener
 * port, it builds the service URL and makes sure a proxy exists in a static dictionary keyed by
 * that URL. ExecuteCheck uses whichever path was set up, or reports Indeterminate when neither
 * was. All access to the proxy dictionary goes through one lock.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;


namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class WindowsCheckCaller : CheckCaller
    {
        #region Static Members
        // This will map endpoint URIs to service client proxies
        private static readonly Dictionary<string, HICheckServiceClient> RemoteClients = new Dictionary<string, HICheckServiceClient>();
        private static readonly object lockClientsDictionary = new Object();
        #endregion

        #region Properties
        protected int Port { get; set; }
        protected Uri EndPointAddressForClients { get; set; }
        /// <summary>
        /// Set only by the constructor when PopulateRemoteCheckList returns true, and it makes
        /// ExecuteCheck skip the remote proxy.
        /// </summary>
        public bool HasNETImplementation;
        #endregion

        public WindowsCheckCaller(HIChecksRow checkRow, ResourceDS.ResourceRow resource, ResourceDS.HostRow theHost, bool runOnDemand
            , bool runDependencies, LevelOfDetail level)
            : base(checkRow, resource, runOnDemand , runDependencies , level)
        {
            // When this returns true, the constructor returns early, so Port and
            // EndPointAddressForClients stay unset.
            if (PopulateRemoteCheckList(HICheck.Mnemonic))
            {
                HasNETImplementation = true;
                return;
            }

            // A missing host or a port of 0 or less leaves EndPointAddressForClients null, which
            // ExecuteCheck reports as having no active listeners.
            if (theHost != null && theHost.PullListenerPort > 0)
            {
                Port = theHost.PullListenerPort;
                EndPointAddressForClients = HICheckCommon.BuildHICheckServiceUrl(theHost.Name, Instance, string.Empty, Port, theHost.PullHttps);
                // Locked creation of one proxy per distinct URL string. The proxy is
                // shared by all callers and replaced when a call fails on its channel.
                lock(lockClientsDictionary)
                        if (!RemoteClients.ContainsKey(EndPointAddressForClients.ToString()))
                        {
                            var remoteProxy = new HICheckServiceClient(HICheckCommon.GetBasicHttpBinding(EndPointAddressForClients), 
                                new EndpointAddress(EndPointAddressForClients));
                            RemoteClients.Add(EndPointAddressForClients.ToString(), remoteProxy);
                        }
            }
        }

        #region Public Functions
        public override ResultFromCheck ExecuteCheck()
        {
            var result = new ResultFromCheck();
            HICheckServiceClient remoteProxy = null;
            // The proxy is read under the lock because other threads may replace it after a
            // failure; this call keeps the instance it read.
            if (EndPointAddressForClients != null)
                lock (lockClientsDictionary)
                    RemoteClients.TryGetValue(EndPointAddressForClients.ToString(), out remoteProxy);

            try
            {
                if (HasNETImplementation)
                    result = SPHICheckHelper.ExecuteNETImplementation(this);
                
                else if (remoteProxy != null)
                {
                    // When HTTPS is required and the URL is plain HTTP, nothing is sent and the
                    // result is Indeterminate with an explanation.
                    if (EndPointAddressForClients.Scheme != Uri.UriSchemeHttps
                        && HICheckCommon.HICheckServiceClientRequireHttps)
                    {
                        result.Status = CheckStatus.Indeterminate;
                        result.AddlInfo = $"System Pulse is configured to require HTTPS communication to Check Service hosts." +
                             $" The Check Service host on {HostName}{(!HostNetworkIdentifier.Equals(HostName, StringComparison.CurrentCultureIgnoreCase) ? " (" + HostNetworkIdentifier + ")" : "")}" +
                             $" is configured for HTTP only.";
                    }
                    else
                    {
                        try
                        {
                            result = remoteProxy.DoCheck(HICheck.Mnemonic, Level);
                        }
                        catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
                        {
                            // The cached proxy is replaced only if it is still the failed
                            // instance, so a proxy another thread already put in its place is
                            // kept.
                            lock (lockClientsDictionary)
                            {
                                HICheckServiceClient cached;
                                if (RemoteClients.TryGetValue(EndPointAddressForClients.ToString(), out cached) && cached == remoteProxy)
                                    RemoteClients[EndPointAddressForClients.ToString()] = new HICheckServiceClient(HICheckCommon.GetBasicHttpBinding(EndPointAddressForClients),
                                        new EndpointAddress(EndPointAddressForClients));
                            }
                            // The failed proxy is aborted and the exception rethrown, so a later
                            // caller gets a fresh channel and this caller still sees the error.
                            remoteProxy.Abort();
                            throw;
                        }
                    }
                }
                else
                {
                    result.Status = CheckStatus.Indeterminate;
                    result.AddlInfo = $"No active listeners registered for host {HostName}{(!HostNetworkIdentifier.Equals(HostName, StringComparison.CurrentCultureIgnoreCase) ? " (" + HostNetworkIdentifier + ")" : "")}";
                }
            }
            catch (EndpointNotFoundException)
            {
                result.Status = CheckStatus.Indeterminate;
                result.AddlInfo = string.Format("Endpoint '{0}' is not reachable on the server '{1}'", EndPointAddressForClients.ToString(), HostName);
            }

            return result;
        }

        protected override void FileResult(ResultFromCheck checkResult, DateTime timeStamp)
        {
            base.FileResult(checkResult, timeStamp);
        }
        #endregion
    }
}
