using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.Behvaiors;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Messaging;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// A class intended to provide an abstraction of the transport used to move data
    /// from HealthInformatics client applications to a DataFiler service.  The
    /// intent is at any point in the future, alternative transport mechanisms could
    /// be implemented that would allow a client to utilize the same programming
    /// model to deliver data without changing the interface it consumes.
    /// </summary>
    public class DataFilerAmbassador : IDataFilerAmbassador
    {
        /// <summary>
        /// Event log source name passed when the constructor rejects a missing URL.
        /// </summary>
        private const String _sourceLog = "EpicSystemPulseDataFilerAmbassador";
        /// <summary>
        /// Set only through FilingMode, which also derives the queue addresses whenever the mode is
        /// not SyncOnly.
        /// </summary>
        private DataFilingMode _filingMode;
        private readonly int _timeoutSeconds;
        /// <summary>
        /// Cache of resolved host name information, keyed case-insensitively, so "HOST1" and
        /// "host1" share one lookup.
        /// </summary>
        private readonly ConcurrentDictionary<string, IHostNameInfo> _hostnames;

        // The System.ServiceModel.EndpointAddress locations where these services are made available.
        private EndpointAddress _bsyncAddress; // used for basicHttpBinding
        /// <summary>
        /// Assigned only when FilingMode is set to something other than SyncOnly, so in SyncOnly
        /// mode it stays null and AsyncDataFilerProxy must not be used.
        /// </summary>
        private EndpointAddress _asyncAddress; // used for netMsmqBinding

        /// <summary>
        /// Created lazily and replaced whenever it faults, so a single failed call does not leave
        /// the instance permanently unusable.
        /// </summary>
        private DataFilerServiceClient _syncDFSproxy = null;        //synchronous operation proxy class
        private AsyncDataFilerServiceClient _asyncDFSproxy = null;  // asynchronous operation proxy class

        /// <summary>
        /// Last result of the queue check; it is reused between checks, so for up to a minute a
        /// stale true or false decides whether the queue is tried.
        /// </summary>
        private bool _isQReady;

        // variables for the async queue

        private string _msmqDFName = "";
        /// <summary>
        /// Starts at MinValue so the first TestMSMQAvailability call always performs a real check.
        /// </summary>
        private DateTime _lastQStatCheckAt = DateTime.MinValue;
        private IHostNameInfoFactory _hostnameFactory;

        /// <summary>
        /// The ClientSecret to pass to Data Filer.
        /// </summary>
        public ClientSecret Credentials { private get; set; } = ClientSecret.Empty;

        /// <summary>
        /// Gets our proxy for the Data Filer Service.  It handles all of the retry
        /// logic to make the underlying communication with the Data Filer service more
        /// stable.
        /// </summary>
        internal virtual IDataFilerService SyncDataFilerProxy
        {
            get
            {
                // A faulted WCF channel cannot be reused, so a new client is built in its place; a
                // channel that is open or closed is kept.
                if(_syncDFSproxy == null || _syncDFSproxy.State.Equals(CommunicationState.Faulted))
                {
                    _syncDFSproxy = new DataFilerServiceClient(HICheckCommon.GetBasicHttpBinding(_bsyncAddress.Uri), _bsyncAddress);
                    // The endpoint behavior is attached only when a secret is set, and only when
                    // the client is first built, so a Credentials value assigned later reaches
                    // only proxies created after that.
                    if (!string.IsNullOrEmpty(Credentials?.Secret))
                    {
                        _syncDFSproxy.Endpoint.Behaviors.Add(new DataFilerEndpointBehavior(Credentials));
                    }
                }
                // The timeout is reapplied on every access, so it holds for a fresh proxy as well
                // as a reused one. A timeoutSeconds of 0 gives a zero operation timeout.
                _syncDFSproxy.InnerChannel.OperationTimeout = new TimeSpan(0, 0, _timeoutSeconds);
                return _syncDFSproxy;
            }
        }

        /// <summary>
        /// Gets our proxy for the Data Filer Service.  It handles all of the retry
        /// logic to make the underlying communication with the Data Filer service more
        /// stable.
        /// </summary>
        internal virtual IAsyncDataFilerService AsyncDataFilerProxy
        {
            get
            {
                // Same rebuild-on-fault rule as the sync proxy. Unlike the sync proxy it has no
                // operation timeout and no credential behavior.
                if (_asyncDFSproxy == null || _asyncDFSproxy.State.Equals(CommunicationState.Faulted))
                {
                    NetMsmqBinding binding = new NetMsmqBinding();
                    binding.Security.Mode = NetMsmqSecurityMode.None;
                    // 2147483647 is int.MaxValue, the largest message size the binding accepts.
                    binding.MaxReceivedMessageSize = 2147483647; // two GB - this may need to refined in the future.
                    _asyncDFSproxy = new AsyncDataFilerServiceClient(binding, _asyncAddress);
                }
                return _asyncDFSproxy;
            }
        }

        /// <summary>
        /// Determine if the MSMQ service this class needs is available.
        /// This test reduces drop time on the queue where the queue is fragile.
        /// </summary>
        /// <returns></returns>
        private bool TestMSMQAvailability()
        {
            // We won't access our data filer too often.  Confirm the message queue is stable
            // every minute only.

            if (DateTime.Now > _lastQStatCheckAt.AddMinutes(1))
            {
                // The timestamp is set before the remote calls, so if GetQueueReadyFlag throws, no
                // check is retried for a minute and the previous _isQReady is kept.
                _lastQStatCheckAt = DateTime.Now;
                // MSMQ is unavailable if the DataFiler isn't reporting the
                // queue is ready via the synchronous interface
                _isQReady = SyncDataFilerProxy.GetQueueReadyFlag();

                // When the service reports the queue not ready, the local queue test is skipped
                // and false stays cached for the next minute.
                if (!_isQReady)
                {
                    return false;
                }

                // Even though the DataFiler says the queue is ready, make sure we can connect to it too
                _isQReady = AsyncDataFilerHelper.TestLocalMSMQ(_msmqDFName);
            }

            return _isQReady;
        }

        /// <summary>
        /// Opens the HIService status check service host.
        /// </summary>
        /// <param name="hostname">The hostname under which to file the check results.</param>
        /// <param name="instance">The instance under which to file the check results.</param>
        /// <param name="resType">The type of resource that is to be monitored.</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="pathToChecks">Path to location of checks</param>
        /// <param name="certificate">Certificate to use for secure connection</param>
        /// <param name="customNetworkName">Node name to that can be used to connect to SystemPulse Agents.</param>
        /// <param name="roundTripErrorMessage">Outputs a message if required, otherwise it returns an empty string.</param>
        /// <returns>The host in the event an exception needs to be thrown by the calling class.</returns>
        private ServiceHost OpenCheckServiceHost(string hostname, string instance, ResourceTypes? resType,
            string application, int port, string pathToChecks, X509Certificate2 certificate, string customNetworkName, out string roundTripErrorMessage)
        {
            // Resolved once, before the try block, so a resolution failure is not wrapped in the
            // "Unable to open service host" exception.
            string fqdn = GetFullyQualifiedDomainName(hostname);

            Uri httpAddress;
            ServiceHost host = null;
            bool HttpsMode = false;

            // If anything fails we're going to want to throw an exception whose message tells the user
            // something went wrong trying to open the service (but not why).
            try
            {
                // nodeName is the key used in the HIService check action database
                string nodeName = hostname;
                // PathToChecks is set on the HICheckService type rather than on an instance, so
                // every host opened in this process shares the last value set.
                if (!string.IsNullOrEmpty(pathToChecks))
                {
                    HICheckService.PathToChecks = pathToChecks;
                }
                else
                {
                    // GetEntryAssembly can return null when the process has no managed entry
                    // point, in which case this line throws.
                    HICheckService.PathToChecks = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }

                host = new ServiceHostNoConfig(typeof(HICheckService));

                // A certificate is what selects HTTPS; null gives a plain HTTP endpoint.
                HttpsMode = certificate != null;

                httpAddress = HICheckCommon.BuildHICheckServiceUrl(hostname, instance, application, port, HttpsMode);
                if (HttpsMode)
                {                   
                    // Get certification nodename not the hostname
                    nodeName = certificate.GetNameInfo(X509NameType.SimpleName, false);

                    host.Credentials.ServiceCertificate.Certificate = certificate;
                    // The SSL binding for the port has to exist before host.Open, because the
                    // HTTPS listener needs it at that point.
                    ConfigurePortWithCertificate(httpAddress.Port, certificate);
                }

                host.AddServiceEndpoint(typeof(IHICheckService), HICheckCommon.GetBasicHttpBinding(httpAddress), httpAddress);
                // The host is opened before anything is registered, so the service is only told
                // about a listener that is already accepting calls.
                host.Open();

                // Connecting to agent service may be under a different name than hostname (for example, with a cluster and a custom name given to the cluster)
                if (!string.IsNullOrEmpty(customNetworkName))
                {
                    // A custom network name takes the place of both the hostname and the
                    // certificate name as the node the service connects back to.
                    nodeName = customNetworkName;
                }

                string customNetworkNameFqdn = GetFullyQualifiedDomainName(nodeName);
                // Asks the service to call back to this host under the chosen name. The returned
                // message is empty when the round trip works.
                roundTripErrorMessage = SyncDataFilerProxy.HIChkServiceHostConnectivityDetails(customNetworkNameFqdn, nodeName, instance,
                    application, port, HttpsMode);

                ResourcePropertiesWrapper rPWrap = new ResourcePropertiesWrapper()
                {
                    rd = new ResourceProperties() { TypeID = ResourceTypes.LogType, FullyQualifiedDomainName = fqdn }
                };
                // Always registers a LogType resource for the host, with empty instance and
                // environment, before any instance resource.
                SyncDataFilerProxy.RegisterResource(hostname, string.Empty, string.Empty, rPWrap);

                // The instance resource is registered only when both an instance and a type are
                // given; the HTTP-only overloads pass neither.
                if (!String.IsNullOrEmpty(instance) && resType != null)
                {
                    // Reuses the same wrapper, so the FQDN stays the same and only the type
                    // changes between the two registrations.
                    rPWrap.rd.TypeID = (ResourceTypes)resType;
                    SyncDataFilerProxy.RegisterResource(hostname, instance, string.Empty, rPWrap);
                }

                SyncDataFilerProxy.RegisterHost(fqdn, hostname, instance, string.Empty, port);
                if (HttpsMode)
                {
                    // HTTPS hosts also record their network name, so the service reaches them
                    // under the certificate or custom name rather than the plain hostname.
                    SyncDataFilerProxy.UpdateHostNetworkName(fqdn, hostname, instance, string.Empty, nodeName);
                    SyncDataFilerProxy.UpdateHostHttps(fqdn, hostname, instance, string.Empty, true);
                }
                else
                {
                    // HTTP hosts explicitly clear the HTTPS flag, so a flag left over from an
                    // earlier secure run does not remain.
                    SyncDataFilerProxy.UpdateHostHttps(fqdn, hostname, instance, string.Empty, false);
                }

            }
            catch (Exception ex)
            {
                // Every failure is wrapped with only the hostname in its message; the cause is in
                // InnerException. Any host already created is aborted, so its listener is released.
                host?.Abort();
                throw new Exception("Unable to open service host on '" + hostname + "'", ex);
            }
            return host;
        }

        /// <summary>
        /// Replaces any SSL certificate binding on the port for all IPv4 addresses, using httpcfg
        /// on Windows major version 5 or lower and netsh otherwise. Exit codes are not checked, so
        /// a failed binding only shows up when the host opens.
        /// </summary>
        private void ConfigurePortWithCertificate(int port, X509Certificate2 cert)
        {
            // OS major version 5 or lower uses httpcfg; 6 and above use netsh.
            if (Environment.OSVersion.Version.Major <= 5) // If Windows Server 2003
            {
                // delete the http configuration for the port
                Process httpCfgDelete = new Process
                {
                    StartInfo =
                    {
                        FileName = "httpcfg",
                        Arguments = String.Format("delete ssl -i 0.0.0.0:{0}", port),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                httpCfgDelete.Start();
                // The delete has to finish before the set, or the set could conflict with the old
                // binding.
                httpCfgDelete.WaitForExit(); // wait until httpCfg exits

                // set the http configuration for the port
                Process httpCfgSet = new Process
                {
                    StartInfo =
                    {
                        FileName = "httpcfg",
                        Arguments =
                            String.Format("set ssl -i 0.0.0.0:{0} -h {1}", port,
                                cert.Thumbprint),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                httpCfgSet.Start();
                httpCfgSet.WaitForExit(); // wait until httpCfg exits
            }
            else
            {
                // delete the binding for the port
                Process netshDelete = new Process
                {
                    StartInfo =
                    {
                        FileName = "netsh",
                        Arguments = String.Format("http delete sslcert ipport=0.0.0.0:{0}", port),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                netshDelete.Start();
                // Deleting first makes the add succeed when a binding already exists. The delete's
                // own failure when none exists is ignored.
                netshDelete.WaitForExit(); // wait until netsh exits

                // add the binding for the port
                Process netshAdd = new Process
                {
                    StartInfo =
                    {
                        FileName = "netsh",
                        Arguments =
                            String.Format("http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={{{2}}}",
                            port, cert.Thumbprint, AssemblyGuid),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                netshAdd.Start();
                netshAdd.WaitForExit(); // wait until netsh exits
            }
        }

        /// <summary>
        /// The executing assembly's Guid attribute value, used as the netsh appid. It is empty when
        /// the attribute is missing.
        /// </summary>
        private String AssemblyGuid
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((GuidAttribute)attributes[0]).Value;
            }
        }

        /// <summary>
        /// Constructor for use with sync only
        /// </summary>
        /// <param name="dataFilerUrl">The URL used to connect with the Data Filer service.</param>
        [Obsolete("Use the Interface IDataFilerAmbassador and Factory IDataFilerAmbassadorFactory to create instances of DataFilerAmbassador")]
        public DataFilerAmbassador(string dataFilerUrl) : this(dataFilerUrl, DataFilingMode.SyncOnly)
        {
        }

        /// <summary>
        /// Constructor that allows the user to indicate if they want to attempt to file
        /// data asynchronously, synchronously or allow the ambassador to decide.
        /// </summary>
        /// <param name="dataFilerUrl">The URL used to connect with the Data Filer service.</param>
        /// <param name="filingMode">The strategy for filing data.</param>
        [Obsolete("Use the Interface IDataFilerAmbassador and Factory IDataFilerAmbassadorFactory to create instances of DataFilerAmbassador")]
        public DataFilerAmbassador(string dataFilerUrl, DataFilingMode filingMode)
            : this (dataFilerUrl, filingMode, 60)
        {
        }

        /// <summary>
        /// Constructor that allows the user to indicate if they want to attempt to file
        /// data asynchronously, synchronously or allow the ambassador to decide.
        /// </summary>
        /// <param name="dataFilerUrl">The URL used to connect with the Data Filer service.</param>
        /// <param name="filingMode">The strategy for filing data.</param>
        /// <param name="timeoutSeconds">The amount of time in seconds that the WCF operations should be set to wait before calling a timeout on the consumer side.</param>
        [Obsolete("Use the Interface IDataFilerAmbassador and Factory IDataFilerAmbassadorFactory to create instances of DataFilerAmbassador")]
        public DataFilerAmbassador(string dataFilerUrl, DataFilingMode filingMode, int timeoutSeconds)
            : this(dataFilerUrl, filingMode, timeoutSeconds, new HostNameInfoFactory())
        {
        }

        /// <summary>
        /// Constructor used internally for unit testing
        /// </summary>
        /// <param name="dataFilerUrl">The URL used to connect with the Data Filer service.</param>
        /// <param name="filingMode">The strategy for filing data.</param>
        /// <param name="timeoutSeconds">The amount of time in seconds that the WCF operations should be set to wait before calling a timeout on the consumer side.</param>
        /// <param name="hostnameInfoFactory">The object used to resolve hostname information.</param>
        internal DataFilerAmbassador(string dataFilerUrl, DataFilingMode filingMode, int timeoutSeconds, IHostNameInfoFactory hostnameInfoFactory)
        {
            // Null and empty are both rejected, and the rejection is written to the event log
            // before the exception is thrown.
            if (string.IsNullOrEmpty(dataFilerUrl))
            {
                CommonUtilities.WriteEventLogEntry("Missing data filer URL.", EventLogEntryType.Error, _sourceLog);
                throw new ArgumentNullException("Missing data filer URL.");
            }

            // _bsyncAddress is built from the formatted URL, and FilingMode reads both of them, so
            // these must be set before FilingMode is assigned.
            DataFilerUrl = AsyncDataFilerHelper.FormatDataFilerUrl(dataFilerUrl);

            _bsyncAddress = new EndpointAddress(DataFilerUrl);
            _timeoutSeconds = timeoutSeconds;

            try
            {
                // Assigning the property rather than the field derives the queue addresses for
                // non-sync modes. `throw ex` resets the stack trace of any failure here.
                FilingMode = filingMode;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            _hostnames = new ConcurrentDictionary<string, IHostNameInfo>(StringComparer.OrdinalIgnoreCase);
            // A null factory throws only after the other fields are set, but the object is never
            // returned in that case.
            _hostnameFactory = hostnameInfoFactory ?? throw new ArgumentNullException("hostnameInfoFactory");
        }

        // Properties

        /// <summary>
        /// Returns the filing mode
        /// </summary>
        public DataFilingMode FilingMode
        {
            get { return _filingMode; }
            set
            {
                _filingMode = value;
                // The queue name and address are derived again on every change to a non-sync mode.
                // Switching back to SyncOnly leaves the old queue values in place.
                if (_filingMode != DataFilingMode.SyncOnly)
                {
                    // The queue is assumed to live on the same machine as the HTTP endpoint and to
                    // share the base path of its URL segments.
                    string machineName = _bsyncAddress.Uri.Host;
                    string queueName = AsyncDataFilerHelper.GetMsmqBase(_bsyncAddress.Uri.Segments);
                    string aUri = AsyncDataFilerHelper.GetMsmqAddressFromUrl(DataFilerUrl, false);
                    _msmqDFName = AsyncDataFilerHelper.BuildMsmqDirectFormatName(queueName, machineName);
                    _asyncAddress = new EndpointAddress(aUri);
                }
            }
        }

        /// <summary>
        /// Returns the configured Data Filer url.
        /// </summary>
        public string DataFilerUrl { get; }

        /// <summary>
        /// Simple call to check the configured Data Filer service is available.
        /// </summary>
        /// <returns>
        /// Returns Empty if the ping is successful. Otherwise return a message explaining
        /// what's gone wrong.
        /// </returns>
        public string Ping()
        {
            int result;
            try
            {
                // Any exception is turned into a message instead of being thrown, so callers treat
                // a non-empty return as failure.
                result = this.SyncDataFilerProxy.Ping();
            }
            catch (Exception ex)
            {
                return ex.GetAllExceptionMessages(" ");
            }

            // A non-zero ping result is reported as a failure message; only 0 returns the empty
            // success string.
            if (result != 0)
            {
                return "Ping returns: " + result.ToString();
            }
            return "";
        }

        /// <summary>
        /// Opens the HIService status check service host.
        /// </summary>
        /// <param name="hostname">The hostname under which to file the check results.</param>
        /// <param name="instance">The instance under which to file the check results.</param>
        /// <param name="resType">The type of resource that is to be monitored</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="pathToChecks">Path to location of checks 
        /// If this is null, the path will default to the location of the process entry assembly</param>
        /// <param name="roundTripFailed">true if roundtrip from Signalhost to ServiceHost fails</param>
        /// <returns>The host in the event an exception needs to be thrown by the calling class.</returns>
        public ServiceHost OpenCheckServiceHost(string hostname, string instance,
            ResourceTypes resType, string application, int port, string pathToChecks, out bool roundTripFailed)
        {
            string roundTripErrorMessage = string.Empty;
            // Passes a null certificate, so the host always uses plain HTTP. A non-empty error
            // message counts as a round-trip failure.
            ServiceHost host = OpenCheckServiceHost(hostname, instance, resType, application, port, pathToChecks, null, string.Empty, out roundTripErrorMessage);
            roundTripFailed = (!string.IsNullOrEmpty(roundTripErrorMessage));
            return host;
        }

        /// <summary>
        /// Opens the HIService status check service host.
        /// </summary>
        /// <param name="hostname">The hostname under which to file the check results.</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="pathToChecks">Path to location of checks 
        /// If this is null, the path will default to the location of the process entry assembly</param>
        /// <param name="roundTripFailed">true if roundtrip from Signalhost to ServiceHost fails</param>
        /// <returns>The host in the event an exception needs to be thrown by the calling class.</returns>
        public ServiceHost OpenCheckServiceHost(string hostname, string application, int port, string pathToChecks, out bool roundTripFailed)
        {
            string roundTripErrorMessage = string.Empty;
            // No instance and no type, so only the host-level LogType resource gets registered.
            ServiceHost host = OpenCheckServiceHost(hostname, string.Empty, null, application, port, pathToChecks, null, string.Empty, out roundTripErrorMessage);
            roundTripFailed = (!string.IsNullOrEmpty(roundTripErrorMessage));
            return host;
        }

        /// <summary>
        /// Opens the HIService status check service host.
        /// </summary>
        /// <param name="hostname">The hostname under which to file the check results.</param>
        /// <param name="instance">The instance under which to file the check results.</param>
        /// <param name="resType">The type of resource that is to be monitored</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="pathToChecks">Path to location of checks 
        /// If this is null, the path will default to the location of the process entry assembly</param>
        /// <param name="roundTripErrorMessage">If this string is empty the ServiceHost is able to communicate with the SystemPulse Agent,
        ///  otherwise the SystemPulse agent responded with an error.</param>
        /// <returns>The host in the event an exception needs to be thrown by the calling class.</returns>
        public ServiceHost OpenCheckServiceHost(string hostname, string instance,
            ResourceTypes resType, string application, int port, string pathToChecks, out string roundTripErrorMessage)
        {
            ServiceHost host = OpenCheckServiceHost(hostname, instance, resType, application, port, pathToChecks, null, string.Empty, out roundTripErrorMessage);
            return host;
        }

        /// <summary>
        /// Opens the HIService status check service host.
        /// </summary>
        /// <param name="hostname">The hostname under which to file the check results.</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="pathToChecks">Path to location of checks 
        /// If this is null, the path will default to the location of the process entry assembly</param>
        /// <param name="roundTripErrorMessage">If this string is empty the ServiceHost is able to communicate with the SystemPulse Agent,
        ///  otherwise the SystemPulse agent responded with an error.</param>
        /// <returns>The host in the event an exception needs to be thrown by the calling class.</returns>
        public ServiceHost OpenCheckServiceHost(string hostname, string application, int port, string pathToChecks, out string roundTripErrorMessage)
        {
            return OpenCheckServiceHost(hostname, string.Empty, null, application, port, pathToChecks, null, string.Empty, out roundTripErrorMessage);
        }

        /// <summary>
        /// Opens the HIService status check service host with https endpoints and the certificate specified.
        /// </summary>
        /// <param name="hostname">The hostname under which to file the check results.</param>
        /// <param name="instance">The instance under which to file the check results.</param>
        /// <param name="resType">The type of resource that is to be monitored</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="pathToChecks">Path to location of checks 
        /// If this is null, the path will default to the location of the process entry assembly</param>
        /// <param name="certificate">Certificate to use for secure connection</param>
        /// <param name="customNetworkName">Node name to that can be used to connect to SystemPulse Agents.</param>
        /// <param name="roundTripErrorMessage">If this string is empty the ServiceHost is able to communicate with the SystemPulse Agent,
        ///  otherwise the SystemPulse agent responded with an error.</param>
        /// <returns>The host in the event an exception needs to be thrown by the calling class.</returns>
        public ServiceHost OpenSecureCheckServiceHost(string hostname, string instance,
            ResourceTypes resType, string application, int port, string pathToChecks, X509Certificate2 certificate, string customNetworkName, out string roundTripErrorMessage)
        {
            // The only public way in that supplies a certificate and custom name, and so the only
            // one that uses HTTPS.
            return OpenCheckServiceHost(hostname, instance, resType, application, port, pathToChecks, certificate, customNetworkName, out roundTripErrorMessage);
        }

        /// <summary>
        /// Clean-up any loose ends when the service host is closed.
        /// </summary>
        /// <param name="hostname">The fully qualified hostname under which to file the check results.</param>
        /// <param name="instance">The instance under which to file the check results.</param>
        /// <param name="application">The application under which to file the check results.</param>
        /// <param name="svcHost">The service host under which to file the check results.</param>
        public void CloseCheckServiceHost(string hostname, string instance, string application, ServiceHost svcHost)
        {
            // A faulted host is aborted; otherwise closing is skipped when the host is already
            // closed.
            if (svcHost != null && svcHost.State == CommunicationState.Faulted)
            {
                svcHost.Abort();
            }
            else if (svcHost != null && svcHost.State != CommunicationState.Closed)
            {
                svcHost.Close();
            }

            string fqdn = GetFullyQualifiedDomainName(hostname);
            // The host is disabled with the environment empty, matching how OpenCheckServiceHost
            // registers it.
            SyncDataFilerProxy.DisableHost(fqdn, hostname, instance, string.Empty);

            // Revert https if it was set
            SyncDataFilerProxy.UpdateHostHttps(fqdn, hostname, instance, string.Empty, false);
        }

        /// <summary>
        /// This function retrieves stats about the DataFiler WCF service.
        /// </summary>
        /// <returns>
        /// An EntryList object containing the stats.   Specifically the records
        /// returned from this function have the following semantics:
        ///  
        /// # | Application                   | DefaultUnitString | Coordinate
        /// --+-------------------------------+-------------------+------------
        /// 1 | DataFilerEventsFiled          |       5           | All Hosts
        /// 2 | DataFilerSuccessfulFilings    |       5           | All Hosts
        /// 3 | DataFilerEntriesFiled         |       3           | All Hosts
        /// 4 | DataFilerSQLBulkInsertSeconds |       6           | All Hosts
        /// 5 | DataFilerProcessesFilingData  |       3           | All Hosts
        /// </summary>
        public EntryList GetWebFilingStats(LevelOfDetail level)
        {
            return this.SyncDataFilerProxy.GetFilingStats(level);
        }

        /// <summary>
        /// Enables IHealthTelling for a host.
        /// </summary>
        /// <param name="hostname">The hostname to register with DataFiler.</param>
        /// <param name="port">The port number to listen on</param>
        /// <returns>-1 if there is an error or >= 0 if ok</returns>
        public int RegisterHost(string hostname, int port)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            // This two-argument form goes through ManagementListenerStarted, not RegisterHost, so
            // it reaches a different service operation from the four-argument overload.
            return SyncDataFilerProxy.ManagementListenerStarted(fqdn, hostname, port);
        }

        /// <summary>
        /// Enables IHealthTelling for a host.
        /// </summary>
        /// <param name="hostname">The hostname to register with DataFiler.</param>
        /// <param name="instance">A instance for the host.</param>
        /// <param name="environment">An environment for the host.</param>
        /// <param name="port">The port number to listen on</param>
        /// <returns>-1 if there is an error or >= 0 if ok</returns>
        public int RegisterHost(string hostname, string instance, string environment, int port)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.RegisterHost(fqdn, hostname, instance, environment, port);
        }

        /// <summary>
        /// Enables IHealthTelling for a Web Application host.
        /// </summary>
        /// <param name="hostname">The hostname to register with DataFiler.</param>
        /// <param name="instance">A instance for the host.</param>
        /// <param name="hostSetting">A environment for the host.</param>
        /// <param name="port">The port number to listen on</param>
        /// <param name="useHttps">Flag to set if https is used to connect to host</param>
        /// <returns>-1 if there is an error or >= 0 if ok</returns>
        public int RegisterWebAppHost(string hostname, string instance, string hostSetting, int port, bool useHttps)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.RegisterWebAppHost(fqdn, hostname, instance, hostSetting, port, useHttps);
        }

        /// <summary>
        /// Disables referencing for a host using
        /// IHealthTelling.
        /// </summary>
        /// <param name="hostname">The hostname to disable reg</param>
        /// <returns>-1 if there is an error or >= 0 if ok</returns>
        public int DisableHost(string hostname)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            // Pairs with RegisterHost(hostname, port): ManagementListenerStopped undoes
            // ManagementListenerStarted.
            return SyncDataFilerProxy.ManagementListenerStopped(fqdn, hostname);
        }

        /// <summary>
        /// Disables referencing for a host using
        /// IHealthTelling.
        /// </summary>
        /// <param name="hostname">The hostname to disable reg</param>
        /// <param name="instance">A instance associated with the host</param>
        /// <param name="environment">A environment associated with the host</param>
        /// <returns>-1 if there is an error or >= 0 if ok</returns>
        public int DisableHost(string hostname, string instance, string environment)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.DisableHost(fqdn, hostname, instance, environment);
        }

        /// <summary>
        /// Register a named resource so monitoring resource availability restarts.
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="resType">The type of resource that is to be monitored</param>
        /// <returns>1 if the resource was successfully registered, 0 if it was already registered</returns>
        public int RegisterResource(string hostname, ResourceTypes resType)
        {
            string status;
            return RegisterResource(hostname, string.Empty, string.Empty, resType, out status);
        }

        /// <summary>
        /// Register a named resource so monitoring resource availability restarts.
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="instance">A instance associated with the resource</param>
        /// <param name="environment">A environment associated with the resource</param>
        /// <param name="resType">The type of resource that is to be monitored</param>
        /// <returns>1 if the resource was successfully registered, 0 if it was already registered</returns>
        public int RegisterResource(string hostname, string instance, string environment, ResourceTypes resType)
        {
            string s;
            return RegisterResource(hostname, instance, environment, resType, out s);
        }

        /// <summary>
        /// Register a named resource so monitoring resource availability restarts.
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="instance">A instance associated with the resource</param>
        /// <param name="environment">A environment associated with the resource</param>
        /// <param name="resType">The type of resource that is to be monitored</param>
        /// <param name="status">A string explaining any non-success results</param>
        /// <returns>1 if the resource was successfully registered, 0 if it was already registered</returns>
        public int RegisterResource(string hostname, string instance, string environment, ResourceTypes resType, out string status)
        {
            int resWritten;
            string fqdn = GetFullyQualifiedDomainName(hostname);
            ResourcePropertiesWrapper rPWrap = new ResourcePropertiesWrapper()
            {
                rd = new ResourceProperties() { TypeID = resType, FullyQualifiedDomainName = fqdn }
            };

            try
            {
                // check to see if it is a log type resource
                if (resType == ResourceTypes.LogType)
                {
                    resWritten = SyncDataFilerProxy.RegisterResourceByLogType(hostname, instance, environment, rPWrap);
                }
                else
                {
                    resWritten = SyncDataFilerProxy.RegisterResource(hostname, instance, environment, rPWrap);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are turned into a status message and -1, never thrown to the caller.
                status = this.GetRegisterResourceStatusMessage(fqdn, instance, environment, String.Format("exception: {0}", ex));

                // error
                return -1;
            }


            // Only negative results count as failure; 0 (already registered) and 1 both clear
            // status.
            if (resWritten < 0)
            {
                status = this.GetRegisterResourceStatusMessage(fqdn, instance, environment, String.Format("result: {0}", resWritten));
                return resWritten;
            }

            status = "";
            return resWritten;
        }

        /// <summary>
        /// Builds the failure text. The instance is labelled "category" and the environment
        /// "instance", and blank values are left out. Example: ("h.x", "A", "", "result: -2") gives
        /// "RegisterResource for host: h.x category: A result: -2".
        /// </summary>
        private string GetRegisterResourceStatusMessage(string fqdn, string instance, string environment, string result)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("RegisterResource for host: " + fqdn);

            if (!string.IsNullOrWhiteSpace(instance))
            {
                sb.Append(" category: " + instance);
            }

            if (!string.IsNullOrWhiteSpace(environment))
            {
                sb.Append(" instance: " + environment);
            }

            sb.Append(" " + result);
            return sb.ToString();
        }

        /// <summary>
        /// This function removes resources from the database along with all of their child resources
        /// and calculations. All messages associated with the resource and its child resources will also
        /// be removed. Finally, if the resource being removed is a parent resource, its child resources
        /// will also be removed from the ResourcesToBeMonitored table.
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="instance">A instance associated with the resource</param>
        /// <param name="environment">A environment associated with the resource</param>
        /// <returns>1 if the resource was successfully removed, or (int)ResourceStatus.NotFulfilled</returns>
        public int RemoveResource(string hostname, string instance, string environment)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                return SyncDataFilerProxy.RemoveResource(fqdn, hostname, instance, environment);
            }
            catch (TimeoutException)
            {
                // A timeout is reported as -504, in the same negative HTTP-status form as faults.
                return -(int)HttpStatusCode.GatewayTimeout;
            }
            catch (FaultException ex)
            {
                // Faults whose message does not parse as an HttpStatusCode come back as -1.
                return GetStatusIdFromFault(ex);
            }
        }

        /// <summary>
        /// This function tags a resource stored in the DataFiler database
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="instance">A instance associated with the resource</param>
        /// <param name="environment">A environment associated with the resource</param>
        /// <param name="tags">One or more Tags to be added</param>
        /// <returns>1 if the resource was successfully tagged, <0 otherwise</returns>
        public int TagResource(string hostname, string instance, string environment, params Tag[] tags)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.TagResource(fqdn, hostname, instance, environment, tags);
        }

        /// <summary>
        /// Write a group of entries with same time stamp and root description.
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="instance">A instance associated with the resource</param>
        /// <param name="environment">A environment associated with the resource</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="isOldData">
        /// Should be true if the data is more than 1 minute old, false if the data is new.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        /// <remarks>
        /// A negative value is only returned if: 
        /// 1) the ambassador is working in async only mode
        /// 2) the ambassador is working in sync only mode
        /// 
        /// Otherwise, in the hybrid mode, it will try to resend data if async mode fails
        /// or vice versa.
        /// </remarks>
        private int WriteEntryList(string hostname, string instance, string environment,
                                   EntryList entries, 
                                   bool isOldData)
        {
            return WriteEntryList(hostname, instance, environment, entries, isOldData, 0);
        }

        /// <summary>
        /// Write a group of entries with same time stamp and root description.
        /// </summary>
        /// <param name="hostname">The hostname for which the resource is registered</param>
        /// <param name="instance">A instance associated with the resource</param>
        /// <param name="environment">A environment associated with the resource</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="isOldData">
        /// Should be true if the data is more than 1 minute old, false if the data is new.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        /// <remarks>
        /// A negative value is only returned if: 
        /// 1) the ambassador is working in async only mode
        /// 2) the ambassador is working in sync only mode
        /// 
        /// Otherwise, in the hybrid mode, it will try to resend data if async mode fails
        /// or vice versa.
        /// </remarks>
        private int WriteEntryList(string hostname, string instance, string environment,
                                   EntryList entries,
                                   bool isOldData, int priority) 
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            // Tries the queue first in every mode except SyncOnly. In hybrid mode any queue
            // failure falls through to the synchronous call below.
            if (_filingMode != DataFilingMode.SyncOnly)
            {
                try
                {
                    if (!TestMSMQAvailability())
                    {
                        // Throwing here sends a queue that is not ready through the same AsyncOnly
                        // and fallback handling as a real send failure.
                        throw new Exception ();
                    }

                    if (isOldData)
                    {
                        AsyncDataFilerProxy.LogOldDataAsync(fqdn, hostname, instance, environment, entries);
                    }
                    else
                    {
                        AsyncDataFilerProxy.LogDataAsync(fqdn, hostname, instance, environment, entries);
                    }

                    // A queued send always returns 0, since there is no filing result from the
                    // service to pass back.
                    return 0;
                }
                catch (Exception ex)
                {
                    // AsyncOnly rethrows; hybrid mode swallows the failure and files synchronously
                    // instead.
                    if (_filingMode == DataFilingMode.AsyncOnly)
                    {
                        throw new ApplicationException("Failed to file data asynchronously.", ex);
                    }
                }
            }

            try
            {
                if (isOldData)
                {
                    // Old data goes through LogOldData, which takes no priority, so the priority
                    // argument is dropped on this path.
                    return SyncDataFilerProxy.LogOldData(fqdn, hostname, instance, environment, entries);
                }
                else
                {
                    return SyncDataFilerProxy.LogData(fqdn, hostname, instance, environment, entries, priority);
                }
            }
            catch (Exception ex)
            {
                // Sync failures throw ApplicationException instead of returning a negative value.
                throw new ApplicationException("Failed to file data synchronously.", ex);
            }
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="environment">The host settings.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="appId">The application ID to populate all entries.  Should be the ID
        /// specific to the reporting application.</param>
        /// <param name="description">An description to populate all entries.  Should be any
        /// explanatory message useful for reporting low level single item issues.</param>
        /// <param name="xmlData">Should contain any data worth collecting and associating with
        /// all of the resources.  Should be formatted as XML to facilitate subsequent reporting.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="isOldData">
        /// Should be true if the data is more than 1 minute old, false if the data is new.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, string environment,
            DateTime timeStamp, int appId, string description, string xmlData, EntryList entries,
            bool isOldData)
        {
            return WriteEntryList(hostname, instance, environment, timeStamp, appId,
                description, xmlData, entries, isOldData, 0);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="environment">The host environment.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="appId">The application ID to populate all entries.  Should be the ID
        /// specific to the reporting application.</param>
        /// <param name="description">An description to populate all entries.  Should be any
        /// explanatory message useful for reporting low level single item issues.</param>
        /// <param name="xmlData">Should contain any data worth collecting and associating with
        /// all of the resources.  Should be formatted as XML to facilitate subsequent reporting.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="isOldData">
        /// Should be true if the data is more than 1 minute old, false if the data is new.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, string environment,
            DateTime timeStamp, int appId, string description, string xmlData, EntryList entries,
            bool isOldData, int priority)
        {
            // The entries are changed in place, so the caller's list keeps these values after the
            // call. Data and Description are overwritten even when null.
            foreach (Entry entry in entries.Entries)
            {
                // The "Z" is literal text and is not a conversion: a local-time timeStamp is
                // written as if it were UTC. Example: local 09:05 becomes "…T09:05:00Z".
                entry.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                entry.ApplicationID = appId;
                entry.Data = xmlData;
                entry.Description = description;
            }

            return WriteEntryList(hostname, instance, environment, entries, isOldData, priority);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, EntryList entries)
        {
            return WriteEntryList(hostname, entries, 0);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, EntryList entries, int priority)
        {
            // Update the Entries to have the current UniversalTime timestamp.
            foreach (Entry entry in entries.Entries)
            {
                // Each entry reads the clock on its own, so entries in one list can differ by a
                // second if the loop crosses a second boundary.
                entry.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            }

            // Always files as new data; these overloads have no way to send old data.
            return WriteEntryList(hostname, "", "", entries, false, priority);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, DateTime timeStamp, EntryList entries) 
        {
            return WriteEntryList(hostname, timeStamp, entries, 0);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, DateTime timeStamp, EntryList entries,
            int priority)
        {
            foreach (Entry entry in entries.Entries)
            {
                entry.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            }

            return WriteEntryList(hostname, "", "", entries, false, priority);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, EntryList entries)
        {
            return WriteEntryList(hostname, instance, entries, 0);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, EntryList entries,
            int priority)
        {
            foreach (Entry entry in entries.Entries)
            {
                entry.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            }

            return WriteEntryList(hostname, instance, "", entries, false, priority);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, DateTime timeStamp, EntryList entries)
        {
            return WriteEntryList(hostname, instance, timeStamp, entries, 0);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, DateTime timeStamp, EntryList entries,
            int priority)
        {
            foreach (Entry entry in entries.Entries)
            {
                entry.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            }

            return WriteEntryList(hostname, instance, "", entries, false, priority);
        }

        /// <summary>
            /// Write a group of entries applying the timestamp "timeStamp", 
            /// the ApplicationID "appId", and a common description "description",
            /// and common data "xmlData" to all entries.
            /// </summary>
            /// <param name="hostname">The HostName of the reporting machine or resources.</param>
            /// <param name="instance">The host instance.</param>
            /// <param name="entries">
            /// The entry list.
            /// </param>
            /// <returns>
            /// >= 0 if the data is successfully filed via the async mode
            /// >= 0 if the data is successfully filed via the sync mode
            /// negative value if the data filing fails
            /// </returns>
        public int WriteEntryList(string hostname, string instance, string environment, EntryList entries)
        {
            return WriteEntryList(hostname, instance, environment, entries, 0);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="environment">The host environment.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="priority">
        /// Determines priority of file operation, 0-high,1-low.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, string environment, EntryList entries, int priority)
        {
            // Update the Entries to have the current UniversalTime timestamp.
            foreach (Entry entry in entries.Entries)
            {
                entry.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            }

            return WriteEntryList(hostname, instance, environment, entries, false, priority);
        }

        /// <summary>
        /// Write a group of entries applying the timestamp "timeStamp", 
        /// the ApplicationID "appId", and a common description "description",
        /// and common data "xmlData" to all entries.
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="environment">The host environment.</param>
        /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <returns>
        /// >= 0 if the data is successfully filed via the async mode
        /// >= 0 if the data is successfully filed via the sync mode
        /// negative value if the data filing fails
        /// </returns>
        public int WriteEntryList(string hostname, string instance, string environment, DateTime timeStamp, EntryList entries)
        {
            return WriteEntryList(hostname, instance, environment, timeStamp, entries, 0);
        }

        /// <summary>
            /// Write a group of entries applying the timestamp "timeStamp", 
            /// the ApplicationID "appId", and a common description "description",
            /// and common data "xmlData" to all entries.
            /// </summary>
            /// <param name="hostname">The HostName of the reporting machine or resources.</param>
            /// <param name="instance">The host instance.</param>
            /// <param name="environment">The host environment.</param>
            /// <param name="timeStamp">The TimeStamp with which to populate all entries.</param>
            /// <param name="entries">
            /// The entry list.
            /// </param>
            /// <param name="priority">
            /// Determines priority of file operation, 0-high,1-low.
            /// </param>
            /// <returns>
            /// >= 0 if the data is successfully filed via the async mode
            /// >= 0 if the data is successfully filed via the sync mode
            /// negative value if the data filing fails
            /// </returns>
        public int WriteEntryList(string hostname, string instance, string environment, DateTime timeStamp, EntryList entries,
            int priority)
        {
            foreach (Entry entry in entries.Entries)
            {
                entry.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            }

            return WriteEntryList(hostname, instance, environment, entries, false, priority);
        }

        /// <summary>
        /// Push a group of entries with the same timestamp in the EntryList via the Async
        /// MSMQ message log DataFilerAsyncLog.  These entries will be held in the queue until
        /// the retryTime is before the present.  This function is intended to be used to lengthen
        /// retry delay for the storage of entries that have already failed to be filed in
        /// the normal timeframe (exp backoff or resource down recheck).
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="environment">The host environment.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="retryTime">
        /// The timestamp indicating when the entries contained in the list can be retried.
        /// </param>
        /// <param name="isOldData">
        /// Should be true if the data is more than 1 minute old, false if the data is new.
        /// </param>
        public void LogDataAsyncResend(string hostname, string instance, string environment,
            EntryList entries, DateTime retryTime, bool isOldData)
        {
            // Goes straight to the queue with no availability check and no sync fallback, whatever
            // the filing mode; in SyncOnly mode the async address was never set.
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                if (isOldData)
                {
                    AsyncDataFilerProxy.LogOldDataAsyncResend(fqdn, hostname, instance, environment, entries, retryTime);
                }
                else
                {
                    AsyncDataFilerProxy.LogDataAsyncResend(fqdn, hostname, instance, environment, entries, retryTime);
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("Failed to resend data asynchronously.", ex);
            }
        }

        /// <summary>
        /// Push a group of entries with the same timestamp in the EntryList via the Sync
        /// WCF contract.  These entries will be logged by the DataFiler after the retryTime
        /// is before the present.  This function is intended to be used to lengthen
        /// retry delay for the storage of entries that have already failed to be filed in
        /// the normal timeframe (exp backoff or resource down recheck).
        /// </summary>
        /// <param name="hostname">The HostName of the reporting machine or resources.</param>
        /// <param name="instance">The host instance.</param>
        /// <param name="environment">The host environment.</param>
        /// <param name="entries">
        /// The entry list.
        /// </param>
        /// <param name="retryTime">
        /// The timestamp indicating when the entries contained in the list can be retried.
        /// </param>
        /// <param name="isOldData">
        /// Should be true if the data is more than 1 minute old, false if the data is new.
        /// </param>
        public void LogDataResend(string hostname, string instance, string environment, 
            EntryList entries, DateTime retryTime, bool isOldData)
        {
            // Sync counterpart of LogDataAsyncResend. Failures are wrapped and thrown, never
            // returned.
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                if (isOldData)
                {
                    SyncDataFilerProxy.LogOldDataResend(fqdn, hostname, instance, environment, entries, retryTime);
                }
                else
                {
                    SyncDataFilerProxy.LogDataResend(fqdn, hostname, instance, environment, entries, retryTime);
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("Failed to resend data synchronously.", ex);
            }
        }

        /// <summary>
        /// Ask the health telling service to perform a persistence test to see if
        /// the health telling service is capable of writing an empty entry list.
        /// This persistence test is to detect the ace where the health telling
        /// service is not running as an account that has permission to write these
        /// files.
        /// </summary>
        /// <returns>
        /// true if the ambassador ought to be able to write files asynchronously
        /// when the ambassador asserts that it is ok to use async.  false if the
        /// ambassador ought to stay in synchronous mode always.
        /// </returns>
        public bool CanLogEmptyPayloadAsync()
        {
            return SyncDataFilerProxy.CanLogEmptyPayloadAsync();
        }

        /// <summary>
        /// Used to enable/disable config auditor for the passed in farm.
        /// </summary>
        /// <param name="machineName">
        /// The machine name from which to retrieve the FQDN.
        /// </param>
        /// <param name="farmName">
        /// The name of the farm for which to turn on/off ConfigurationAuditor for
        /// </param>
        /// <param name="enable">
        /// whether to turn ConfigurationAuditor on/off for the passed in farm
        /// </param>
        /// <param name="forceSet">
        /// Whether to over-ride DataFilers's config file on whether to capture config or not.
        /// Can be used by callers need to force config change capture independent of whether config change capture is
        /// disabled on DataFiler
        /// </param>
        /// <returns></returns>
        public string SetConfigurationAuditorEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet)
        {
            string mFQDN = GetFullyQualifiedDomainName(machineName);
            return SyncDataFilerProxy.SetConfigurationAuditorEnabledForFarm(mFQDN, machineName, farmName, enable, forceSet);
        }

        /// <summary>
        /// Used to enable/disable logon time collection for the passed in farm.
        /// </summary>
        /// <param name="machineName">
        /// The machine name from which to retrieve the FQDN.
        /// </param>
        /// <param name="farmName">
        /// The name of the farm for which to turn on/off SessionTimer for
        /// </param>
        /// <param name="enable">
        /// whether to turn SessionTimer on/off for the passed in farm
        /// </param>
        /// <param name="forceSet">
        /// Whether to over-ride DataFilers's config file on whether to enable or disable this resource.
        /// Can be used by callers need to force an enable or disable independent of how the settings appear on DataFiler
        /// </param>
        /// <returns></returns>
        public string SetLoginTimeCollectionEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet)
        {
            string mFQDN = GetFullyQualifiedDomainName(machineName);
            return SyncDataFilerProxy.SetLoginTimeCollectionEnabledForFarm(mFQDN, machineName, farmName, enable, forceSet);
        }

        /// <summary>
        /// Used to temporarily disable alerting for the passed in host. The period of time that alerting
        /// is disabled for is controlled by the durationInMinutes param. When disabled, the health of the
        /// parent resource will be reported without regard to the health of its child resources. If
        /// disableChildResources is true, then all child resources will also have their alerting disabled
        /// for the period specified by durationInMinutes.
        /// DataFiler resources cannot have their alerting disabled using this method.
        /// </summary>
        /// <param name="hostname">The resource name</param>
        /// <param name="instance">The name of the instance where the resource lives</param>
        /// <param name="environment">The name of the environment where the resource lives</param>
        /// <param name="durationInMinutes">The amount of time to disable alerting for. Valid values are between 1 minute and 3 days in minutes</param>
        /// <param name="disableChildResources">If true, child resources will have their alerting disabled for the same time as the parent</param>
        /// <returns></returns>
        public int DisableAlertingOnResource(string hostname, string instance, string environment, int durationInMinutes, bool disableChildResources)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                return SyncDataFilerProxy.DisableAlertingOnResource(fqdn, hostname, instance, environment, durationInMinutes, disableChildResources);
            }
            catch (TimeoutException)
            {
                return -(int)HttpStatusCode.GatewayTimeout;
            }
            catch (FaultException ex)
            {
                return GetStatusIdFromFault(ex);
            }
        }

        /// <summary>
        /// Used to re-enable alerting for the passed in host. If enableChildResources is true, all child resources
        /// will also have their alerting re-enabled. If a host's alerting was disabled and then re-enabled after
        /// some time has passed, the parent and all child resources will return to reporting their actual health.
        /// This method will not fail if called on a resource which has not had its alerting disabled.
        /// DataFiler resources cannot have their alerting disabled using this method
        /// </summary>
        /// <param name="hostname">The resource name</param>
        /// <param name="instance">The name of the instance where the resource lives</param>
        /// <param name="environment">The name of the environment where the resource lives</param>
        /// <param name="enableChildResources">If true, child resources will all have their alerting re-enabled</param>
        /// <returns></returns>
        public int EnableAlertingOnResource(string hostname, string instance, string environment, bool enableChildResources)
        {
            // Only timeouts are mapped here; a FaultException reaches the caller, unlike in
            // DisableAlertingOnResource.
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                return SyncDataFilerProxy.EnableAlertingOnResource(fqdn, hostname, instance, environment, enableChildResources);
            }
            catch (TimeoutException)
            {
                return -(int)HttpStatusCode.GatewayTimeout;
            }
        }

        /// <summary>
        /// Gets the fully qualified domain name of the hostname given.
        /// </summary>
        /// <param name="hostname">host for which to find the FQDN of.</param>
        /// <returns>the FQDN of the hostname</returns>
        private string GetFullyQualifiedDomainName(string hostname)
        {
            IHostNameInfo info = GetHostNamesOf(hostname);
            return info.FullyQualifiedDomainName;
        }

        /// <summary>
        /// Gets the most specific name of the hostname given.
        /// </summary>
        /// <param name="hostname">the host you want the most specific name.</param>
        /// <returns>the most specific name of the passed host.</returns>
        private string GetMostSpecificHostName(string hostname)
        {
            IHostNameInfo info = GetHostNamesOf(hostname);
            return info.GetMostSpecificHostName();
        }

        /// <summary>
        /// Gets the data object regarding the hostname given.
        /// </summary>
        /// <param name="hostname">The hostname you want information about.</param>
        /// <returns>The information object for the hostname given.</returns>
        private IHostNameInfo GetHostNamesOf(string hostname)
        {
            // Return information object if this host exists in our local ConcurrentDictionary
            if (!_hostnames.TryGetValue(hostname, out var info))
            {
                // otherwise gather and cache it.
                info = _hostnameFactory.GetHostNamesOf(hostname);
                _hostnames.TryAdd(hostname, info);
            }

            return info;
        }

        private int GetStatusIdFromFault(FaultException ex)
        {
            // The fault message is expected to be an HttpStatusCode name or number. Enum.TryParse
            // also accepts any integer text, so "42" becomes -42.
            if (Enum.TryParse(ex.Message, out HttpStatusCode statusCode))
            {
                return -1 * (int)statusCode;
            }
            else
            {
                return -1;
            }
        }
    }
}
