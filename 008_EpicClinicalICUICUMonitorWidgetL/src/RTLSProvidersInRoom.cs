using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Services.WBS;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Tracks RTLS Providers in a given room on one device
    /// </summary>
    public class RTLSProvidersInRoom
    {

        private ObservableCollection<RTLSProvider> _providers;

        public ObservableCollection<RTLSProvider> Providers
        {
            get { return _providers; }

            private set { _providers = value; }
        }

        /// <summary>
        /// Key: EmpID. Val: ScheduledBackgroundJobKey
        /// Tracks currently active Token "Keep Alive" requests, one per nearby provider
        /// </summary>
        private Dictionary<string, ScheduledBackgroundJobKey> _activeKeepAliveJobs = new Dictionary<string, ScheduledBackgroundJobKey>();

        public RTLSProvidersInRoom()
        {
            this.Providers = new ObservableCollection<RTLSProvider>();
            // Subscribed before any provider is added, so every provider in the list has exactly
            // one keep-alive job keyed by EmpID.
            this.Providers.CollectionChanged += Providers_CollectionChanged;
      }

        /// <summary>
        /// Handles the CollectionChanged event 
        /// When the items in the list changes, stops (if needed) and starts the KeepAlive process
        /// This keeps the tokens that may be used for stored in RTLS authenticated until they're removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Providers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Providers list ever effects both the Login and Request Patient for nearly widgets
            // To avoid duplication, we have the collection changed methods sit here. It would be especially complicated to sort it two different ways
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    //add a timer that pings the keepalive
                    foreach (var item in e.NewItems)
                        CreateKeepAliveJobForProvider(item as RTLSProvider);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                        CancelKeepAliveJobForProvider(item as RTLSProvider);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (var item in e.OldItems)
                        CancelKeepAliveJobForProvider(item as RTLSProvider);
                    foreach (var item in e.NewItems)
                        CreateKeepAliveJobForProvider(item as RTLSProvider);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // A Clear raises Reset without the old items, so every tracked job is ended
                    // here instead of per provider.
                    foreach (ScheduledBackgroundJobKey key in _activeKeepAliveJobs.Values)
                    {
                        ScheduledBackgroundJobManager.Instance.EndJob(key);
                    }
                    _activeKeepAliveJobs.Clear();
                    break;
                //we don't care about a move
                case NotifyCollectionChangedAction.Move:
                    break;
            }
        }

        /// <summary>
        /// load in a list of dispatchers in a room
        /// </summary>
        public void LoadProviderInRm()
        {
            object returnObject = null;
            try
            {
                // Any failure leaves returnObject null, which clears the list below and adds
                // nothing.
                returnObject = ServiceLayer.Instance.ExecuteCommand("LoadRTLSProviders", "", string.Empty, true, null);
            }
            catch
            {
            }
            GetRTLSLoginProvidersResponse response = returnObject as GetRTLSLoginProvidersResponse;
            // Clearing raises Reset, which ends all keep-alive jobs before the reloaded providers
            // start new ones.
            this.Providers.Clear();
            if (response != null && response.Providers.Length > 0)
            {
                foreach (RTLSProvider provider in response.Providers)
                {
                    // Providers missing a name, EmpID or token are skipped, since the keep-alive
                    // job needs the token and the job map is keyed by EmpID.
                    if (provider != null && !string.IsNullOrEmpty(provider.ProviderName) && !string.IsNullOrEmpty(provider.EmpID) && !string.IsNullOrEmpty(provider.ProviderToken))
                        this.Providers.Add(provider);
                }
            }
        }



        public void UpdateProviderInRm(MonitorEvent ev)
        {
            if (ev.EventType != MonitorEventTypes.RTLSProviderLogin && ev.EventType != MonitorEventTypes.RTLSProviderLogout)
                //we need login or logout event
                return;

            bool isExist = false;
            RTLSProvider provider = null;
            string empId = string.Empty;
            string name = string.Empty;
            string token = string.Empty;
            if (string.IsNullOrEmpty(ev.Message))
                return;

            // The message is a '^'-separated list of Key=value pairs; keys it does not know are
            // ignored, and a repeated key keeps its last value.
            string[] rtlsProperties = ev.Message.Split(new char[] { '^' });
            if (rtlsProperties != null && rtlsProperties.Length > 0)
            {
                foreach (string rtlsItem in rtlsProperties)
                {
                    if (rtlsItem.StartsWith("EmpID="))
                        empId = rtlsItem.Substring(6);
                    else if (rtlsItem.StartsWith("ProviderName="))
                        name = rtlsItem.Substring(13);
                    else if (rtlsItem.StartsWith("ProviderToken="))
                        token = rtlsItem.Substring("ProviderToken=".Length);
                }

                if (!string.IsNullOrEmpty(empId) && !string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(token))
                {
                    provider = new RTLSProvider();
                    provider.ProviderName = name;
                    provider.EmpID = empId;
                    provider.ProviderToken = token;
                    // For the signed-in user the event's token is replaced with the service
                    // layer's own user token.
                    if (provider.EmpID.Equals(ServiceLayer.Instance.UserID))
                        // A bug in interconnect sends an encrypted userToken in an RFID event which doesn't resolve
                        // With that bug we need be able to set the actual usertoken when reinserting the card
                        provider.ProviderToken = ServiceLayer.Instance.UserToken;
                }
            }
            //if login event, find the provider in the list
            if (ev.EventType == MonitorEventTypes.RTLSProviderLogin)
            {
                if (provider == null)
                {
                    MessageLogging.Log("Required info missing for provider, ignoring event for login mechanism - " + Environment.NewLine +
                       (string.IsNullOrEmpty(empId) ? "EMP ID is missing" + Environment.NewLine : string.Empty) +
                       (string.IsNullOrEmpty(name) ? "Provider name is missing" + Environment.NewLine : string.Empty) +
                       (string.IsNullOrEmpty(token) ? "Provider auth token is missing" + Environment.NewLine : string.Empty), TraceEventType.Error, false);
                    return;
                }
                foreach (RTLSProvider provid in this.Providers)
                {
                    // A login for an EmpID already in the list is ignored, so the existing token
                    // and job stay as they are.
                    if (provid.EmpID == provider.EmpID)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist == false)
                    this.Providers.Add(provider);
            }
            // If logout event, remove the provider from the list
            else if (ev.EventType == MonitorEventTypes.RTLSProviderLogout)
            {
                // Logout needs only the EmpID. The loop returns right after Remove, because
                // changing the collection while enumerating it would throw.
                foreach (RTLSProvider provid in this.Providers)
                {
                    if (provid.EmpID == empId)
                    {
                        this.Providers.Remove(provid);
                        return;
                    }
                }
            }
        }

        #region Private Methods
        /// <summary>
        /// Create the Token "Keep Alive" job, one per RTLS nearby provider
        /// </summary>
        /// <param name="provider"></param>
        private void CreateKeepAliveJobForProvider(RTLSProvider provider)
        {
            ScheduledBackgroundJobKey scheduledJobKey = ScheduledBackgroundJobManager.Instance.AddJob(new CreateScheduledBackgroundJobArgs()
            {
                // Keep-alive interval must be sufficiently small to keep tokens from expiring
                // Be sure to allow for small re-queue delay as well
                ExecutionInterval = new TimeSpan(0, 10, 0),
                RunMethod = TokenKeepAliveJob.RunTokenKeepAlive,
                CompleteMethod = TokenKeepAliveJob.CompleteTokenKeepAlive,
                InputObject = new TokenKeepAliveArgs()
                {
                    UserToken = provider.ProviderToken
                }
            }, ScheduledBackgroundJobType.FixedIntervalStartToStart);
            // Dictionary.Add throws if the EmpID already has a job, so the list must never hold
            // two providers with the same EmpID.
            this._activeKeepAliveJobs.Add(provider.EmpID, scheduledJobKey);
        }

        /// <summary>
        /// Cancel the Token "Keep Alive" job for a specific user
        /// </summary>
        /// <param name="provider"></param>
        private void CancelKeepAliveJobForProvider(RTLSProvider provider)
        {
            // The indexer throws when no job exists for this EmpID.
            ScheduledBackgroundJobKey scheduledJobKey = this._activeKeepAliveJobs[provider.EmpID];
            ScheduledBackgroundJobManager.Instance.EndJob(scheduledJobKey);
            this._activeKeepAliveJobs.Remove(provider.EmpID);
        }

        #endregion
    }
}
