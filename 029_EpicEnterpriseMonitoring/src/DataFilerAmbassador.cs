using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.Behaviors;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Class to talk to Data Filer
    /// Use the DataFilingMode to specify the mode of operation.
    /// If mode is set as Async only, the DataFilerUrl is used to form the MSMQ format name by replacing the http prefix by net.msmq:// prefix,
    /// attaching the remaining url and using Direct MSMQ type
    /// e.g. MSMQ format name may look like net.msmq://localhost/private/hicheckdfq
    ///
    /// If mode is set as Sync only, only the Data Filer SOAP interface is used
    ///
    /// If mode is set as Sync with Async failover, both above mentioned methods are tried, 
    /// i.e. if MSMQ access fails the Data Filer SOAP interface is tried.
    /// </summary>

    public class DataFilerAmbassador : IDataFilerAmbassador
    {
        private const string _sourceLog = "EpicSystemPulseDataFilerAmbassador";
        private DataFilingMode _filingMode;
        private string _msmqDFName = "";
        /// <summary>
        /// DateTime.MinValue guarantees the first availability test runs. AddMinutes(1) on it does
        /// not overflow.
        /// </summary>
        private DateTime _lastQStatCheckAt = DateTime.MinValue;
        private readonly int _timeoutSeconds;
        private readonly ConcurrentDictionary<string, IHostNameInfo> _hostnames;
        private EndpointAddress _bsyncAddress;
        private EndpointAddress _asyncAddress;
        private DataFilerServiceClient _syncDFSproxy;
        private AsyncDataFilerServiceClient _asyncDFSproxy;
        private DataFilerServiceClient _syncDFSproxyHmac;
        private static readonly object _lockSecureRegFiles = new object();
        private readonly object _syncProxyHmacLock = new object();
        private bool _isQReady = false;
        private IHostNameInfoFactory _hostnameFactory;
        private readonly IDataFilerRegistrationHelper _dataFilerRegistrationHelper;
        private readonly ISecureRegisterResourceIfNotAlready _secureRegisterResourceIfNotAlready;

        /// <summary>
        /// For usage of the data filer proxy object through unit tests
        /// </summary>
        internal virtual IDataFilerService SyncDataFilerProxy
        {
            get
            {
                // The proxy is rebuilt when missing or Faulted. The Credentials behavior is
                // attached only at construction, so a Credentials change takes effect only when
                // the proxy is next rebuilt.
                if (_syncDFSproxy == null || _syncDFSproxy.State.Equals(CommunicationState.Faulted))
                {
                    _syncDFSproxy = new DataFilerServiceClient(ApplicationData.HICheckCommon.GetBasicHttpBinding(_bsyncAddress.Uri), _bsyncAddress);

                    if (!string.IsNullOrEmpty(Credentials?.Secret))
                    {
                        _syncDFSproxy.Endpoint.Behaviors.Add(new DataFilerEndpointBehavior(Credentials));
                    }
                }

                // This runs on every access, not only after a rebuild, so each caller gets the
                // configured timeout.
                _syncDFSproxy.InnerChannel.OperationTimeout = new TimeSpan(0, 0, _timeoutSeconds);

                return _syncDFSproxy;

            }
        }

        /// <summary>
        /// For usage of the data filer proxy object through unit tests
        /// </summary>
        internal virtual IAsyncDataFilerService AsyncDataFilerProxy
        {
            get
            {
                // This depends on _asyncAddress, which only the FilingMode setter assigns, and
                // only for modes other than SyncOnly. The proxy is rebuilt when missing or
                // Faulted, since a faulted WCF channel cannot be reused. Transport security is
                // off, and the size limit is raised to int.MaxValue so that large entry lists are
                // not rejected by size.
                if (_asyncDFSproxy == null || _asyncDFSproxy.State.Equals(CommunicationState.Faulted))
                {
                    var netMsmqBinding = new NetMsmqBinding();
                    netMsmqBinding.Security.Mode = NetMsmqSecurityMode.None;
                    netMsmqBinding.MaxReceivedMessageSize = int.MaxValue;

                    _asyncDFSproxy = new AsyncDataFilerServiceClient(netMsmqBinding, _asyncAddress);

                    _asyncDFSproxy.Endpoint.EndpointBehaviors.Add(new HmacEndpointBehavior(DataFilerUrl, _dataFilerRegistrationHelper));
                }

                return _asyncDFSproxy;
            }
        }

        internal virtual IDataFilerService SyncDataFilerProxyHmac
        {
            get
            {
                // Double-checked lock: the outer test skips the lock on the common path. The inner
                // test stops two threads that both saw null or Faulted from each building a proxy.
                if (_syncDFSproxyHmac == null || _syncDFSproxyHmac.State.Equals(CommunicationState.Faulted))
                {
                    lock (_syncProxyHmacLock)
                    {
                        if (_syncDFSproxyHmac == null || _syncDFSproxyHmac.State.Equals(CommunicationState.Faulted))
                        {
                            // The proxy is fully configured in a local variable and published only
                            // at the end. Another thread passing the outer check therefore never
                            // sees a proxy without its behaviors.
                            var newProxy =
                                new DataFilerServiceClient(
                                    ApplicationData.HICheckCommon.GetBasicHttpBinding(_bsyncAddress.Uri),
                                    _bsyncAddress);

                            if (!string.IsNullOrEmpty(Credentials?.Secret))
                            {
                                newProxy.Endpoint.Behaviors.Add(new DataFilerEndpointBehavior(Credentials));
                            }

                            newProxy.Endpoint.EndpointBehaviors.Add(new HmacEndpointBehavior(DataFilerUrl,
                                _dataFilerRegistrationHelper));

                            _syncDFSproxyHmac = newProxy;
                        }
                    }
                }

                // This is set on every access, outside the lock, so the timeout holds for a reused
                // proxy too. With the default of 60, calls time out after 60 seconds.
                _syncDFSproxyHmac.InnerChannel.OperationTimeout = new TimeSpan(0, 0, _timeoutSeconds);

                return _syncDFSproxyHmac;
            }
        }


        /// <summary>
        /// Returns true if the queue is available to send messages;
        /// availability is rechecked at most once a minute
        /// </summary>
        /// <returns></returns>
        private bool TestMSMQAvailability()
        {
            // The result is cached for one minute, and between checks the cached flag is returned
            // without any remote call. _lastQStatCheckAt starts at DateTime.MinValue, so the first
            // call always checks. The timestamp is set before the remote calls, so if they throw,
            // the old flag is kept and the next recheck waits another minute.
            if (DateTime.Now > (_lastQStatCheckAt.AddMinutes(1)))
            {
                _lastQStatCheckAt = DateTime.Now;

                // The Data Filer's own queue flag is asked first, and the local MSMQ test runs
                // only if the server reports ready. Both must pass for _isQReady to be true.
                _isQReady = SyncDataFilerProxy.GetQueueReadyFlag();
                if (!_isQReady)
                    return false;

                _isQReady = AsyncDataFilerHelper.TestLocalMSMQ(_msmqDFName);
            }

            return _isQReady;
        }

        /// <summary>
        /// Steps run in a fixed order. The check path is set, the endpoint is bound and opened, the
        /// Data Filer is asked to call back into it, and only then are the resource and host
        /// registered.
        /// </summary>
        private ServiceHost OpenCheckServiceHost(string hostname, string instance, ResourceTypes? resType, string application, int port, string pathToChecks,X509Certificate2 certificate, string customNetworkName, out string roundTripErrorMessage)
        {
            var fqdn = GetFullyQualifiedDomainName(hostname);
            ServiceHost host = null;

            try
            {
                var hostingHostname = hostname;
                if (!string.IsNullOrEmpty(pathToChecks))
                {
                    // PathToChecks is a static member, so each call sets it for the whole process,
                    // including hosts that are already open.
                    HICheckService.PathToChecks = pathToChecks;
                }
                else
                {
                    // Assembly.GetEntryAssembly() is null when the process was not started from a
                    // managed executable. The resulting exception is wrapped by the catch below.
                    HICheckService.PathToChecks = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }

                host = new ServiceHostNoConfig(typeof(HICheckService));

                // Only the presence of a certificate is tested here. A non-null certificate
                // switches the URL to HTTPS and the host to certificate credentials.
                var isCertificateValid = certificate != null;
                var url = HICheckCommon.BuildHICheckServiceUrl(hostname, instance, application, port, isCertificateValid);

                if (isCertificateValid)
                {
                    // The network name is the common name from the certificate subject, e.g.
                    // "CN=srv01" gives "srv01".
                    hostingHostname = certificate.GetNameInfo(X509NameType.SimpleName, false);
                    host.Credentials.ServiceCertificate.Certificate = certificate;
                    // The port's SSL binding must exist before host.Open, so that HTTP.sys can
                    // serve HTTPS on that port.
                    ConfigurePortWithCertificate(url.Port, certificate);
                }

                host.AddServiceEndpoint(typeof(IHICheckService),
                    ApplicationData.HICheckCommon.GetBasicHttpBinding(url),
                    url);

                // The host must be listening before the round-trip test, because the Data Filer
                // connects back to this endpoint.
                host.Open();

                // A custom network name overrides the certificate-derived name for the round-trip
                // test and for UpdateHostNetworkName. The listening URL was already built from
                // hostname.
                if (!string.IsNullOrEmpty(customNetworkName))
                {
                    hostingHostname = customNetworkName;
                }

                var serviceNetFullyQualifiedName = GetFullyQualifiedDomainName(hostingHostname);

                // Check to see if the server is available to the Check
                roundTripErrorMessage = SyncDataFilerProxy.HIChkServiceHostConnectivityDetails(serviceNetFullyQualifiedName, hostingHostname, instance, application, port, isCertificateValid);

                // The server-level resource is always registered as HIEnterpriseIntegration first.
                // The same wrapper is then reused with its TypeID changed for the instance
                // registration.
                var rp = new ResourcePropertiesWrapper();

                rp.rd = new ResourceProperties
                {
                    TypeID = ResourceTypes.HIEnterpriseIntegration,
                    FullyQualifiedDomainName = fqdn
                };
                SyncDataFilerProxy.RegisterResource(hostname, string.Empty, string.Empty, rp);


                // Instance-level registration needs both a non-empty instance and a resource type.
                // The overloads without resType pass null, which skips it.
                if (!string.IsNullOrEmpty(instance) && resType.HasValue)
                {
                    rp.rd.TypeID = resType.Value;
                    SyncDataFilerProxy.RegisterResource(hostname, instance, string.Empty, rp);
                }

                SyncDataFilerProxy.RegisterHost(fqdn, hostname, instance, string.Empty, port);

                // The network name is reported only for HTTPS hosts. The HTTPS flag is written
                // either way, so a host that moves back to HTTP is cleared.
                if (isCertificateValid)
                {
                    SyncDataFilerProxy.UpdateHostNetworkName(fqdn, hostname, instance, string.Empty, hostingHostname);
                    SyncDataFilerProxy.UpdateHostHttps(fqdn, hostname, instance, string.Empty, true);
                }
                else
                {
                    SyncDataFilerProxy.UpdateHostHttps(fqdn, hostname, instance, string.Empty, false);
                }
                
                return host;
            }
            catch (Exception e)
            {
                // Every failure, including a failed round-trip call or registration after Open,
                // surfaces as this wrapper with the original exception inside.
                host?.Abort();
                throw new Exception("Unable to open service host on '" + hostname + "'", e);
            }
        }

        private void ConfigurePortWithCertificate(int port, X509Certificate2 cert)
        {
            if (Environment.OSVersion.Version.Major <= 5)
            {
                // xp http service
                var delcmd = new Process
                {
                    StartInfo = {
                        FileName = "httpcfg",
                        Arguments =
                            string.Format("delete ssl -i 0.0.0.0:{0}", port),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                delcmd.Start();
                delcmd.WaitForExit();
                var addcmd = new Process
                {
                    StartInfo = {
                        FileName = "httpcfg",
                        Arguments =
                            string.Format("set ssl -i 0.0.0.0:{0} -h {1}", port, cert.Thumbprint),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                addcmd.Start();
                addcmd.WaitForExit();
            }
            else
            {
                // vista and above http service
                Process pp = new Process
                {
                    StartInfo =
                    {
                        FileName = "netsh",
                        Arguments = string.Format("http delete sslcert ipport=0.0.0.0:{0}", port),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                pp.Start();
                pp.WaitForExit();
                Process p = new Process
                {
                    StartInfo = {
                        FileName = "netsh",
                        Arguments =
                            string.Format("http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={{{2}}}", 
                            port, cert.Thumbprint, AssemblyGuid),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                p.Start();
                p.WaitForExit();
            }
        }

        /// <summary>
        /// This reads the GuidAttribute of the assembly containing this class, not of the hosting
        /// application. The SSL binding is therefore recorded under this library's id.
        /// </summary>
        private string AssemblyGuid
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return String.Empty;
                }
                return ((GuidAttribute)attributes[0]).Value;
            }
        }

        #region constructors, properties
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataFilerUrl">Data Filer URL for web service running over HTTP. E.g. http://localhost:81/</param>
        [Obsolete("Use the Interface IDataFilerAmbassador and Factory IDataFilerAmbassadorFactory to create instances of DataFilerAmbassador")]
        public DataFilerAmbassador(string dataFilerUrl) : this(dataFilerUrl, DataFilingMode.SyncOnly)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataFilerUrl">Data Filer URL for web service running over HTTP. E.g. http://localhost:81/</param>
        /// <param name="filingMode"></param>
        [Obsolete("Use the Interface IDataFilerAmbassador and Factory IDataFilerAmbassadorFactory to create instances of DataFilerAmbassador")]
        public DataFilerAmbassador(string dataFilerUrl, DataFilingMode filingMode) : this(dataFilerUrl, filingMode, 60)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataFilerUrl">Data Filer URL for web service running over HTTP. E.g. http://localhost:81/</param>
        /// <param name="filingMode"></param>
        /// <param name="timeoutSeconds">Time in seconds for the data filer client to wait before timing out</param>
        [Obsolete("Use the Interface IDataFilerAmbassador and Factory IDataFilerAmbassadorFactory to create instances of DataFilerAmbassador")]
        public DataFilerAmbassador(string dataFilerUrl, DataFilingMode filingMode, int timeoutSeconds) : this(dataFilerUrl, filingMode, timeoutSeconds, new HostNameInfoFactory(), new DataFilerRegistrationHelper(new FileWrapper()), new SecureRegisterResourceIfNotAlready(new FileWrapper(), new DataFilerRegistrationHelper(new FileWrapper())))
        {
        }
        #endregion

        /// <summary>
        /// The setter is public and the getter private. Set this before the first proxy is built,
        /// because the behaviors read it when each proxy is created. An empty Secret adds no
        /// credentials behavior.
        /// </summary>
        public ClientSecret Credentials { private get; set; } = ClientSecret.Empty;

        /// <summary>
        /// Order matters: DataFilerUrl and _bsyncAddress must be assigned before FilingMode. The
        /// FilingMode setter reads both to derive the queue format name and the net.msmq address.
        /// </summary>
        internal DataFilerAmbassador(string dataFilerUrl, DataFilingMode filingMode, int timeoutSeconds, IHostNameInfoFactory hostnameInfoFactory, IDataFilerRegistrationHelper dataFilerRegistrationHelper, ISecureRegisterResourceIfNotAlready secureRegisterResourceIfNotAlready)
        {
            if (string.IsNullOrEmpty(dataFilerUrl))
            {
                CommonUtilities.WriteEventLogEntry("Missing data filer URL.", EventLogEntryType.Error, _sourceLog);
                throw new ArgumentNullException("Missing data filer URL.");
            }
            
            DataFilerUrl = AsyncDataFilerHelper.FormatDataFilerUrl(dataFilerUrl);
            _bsyncAddress = new EndpointAddress(DataFilerUrl);
            _timeoutSeconds = timeoutSeconds;
            try
            {
                FilingMode = filingMode;
            }
            catch(Exception e)
            {
                throw e;
            }

            // OrdinalIgnoreCase makes host names that differ only in case resolve to one cached
            // entry.
            _hostnames = new ConcurrentDictionary<string, IHostNameInfo>(StringComparer.OrdinalIgnoreCase);
            _hostnameFactory = hostnameInfoFactory ?? throw new ArgumentNullException(nameof(hostnameInfoFactory));
            _dataFilerRegistrationHelper = dataFilerRegistrationHelper ?? throw new ArgumentNullException(nameof(dataFilerRegistrationHelper));
            _secureRegisterResourceIfNotAlready = secureRegisterResourceIfNotAlready ?? throw new ArgumentNullException(nameof(secureRegisterResourceIfNotAlready));
        }

        /// <summary>
        /// Data Filer Filing Mode, i.e. SOAP or Async or both.
        /// </summary>
        public DataFilingMode FilingMode
        {
            get
            {
                return _filingMode;
            }
            set
            {
                _filingMode = value;
                //initialize only if target is Async or SyncWithAsyncFailover
                if (_filingMode != DataFilingMode.SyncOnly)
                {
                    string hostname = _bsyncAddress.Uri.Host;
                    string msmqBase = AsyncDataFilerHelper.GetMsmqBase(_bsyncAddress.Uri.Segments);
                    string msmqAddress = AsyncDataFilerHelper.GetMsmqAddressFromUrl(DataFilerUrl, useLocalHost: false);

                    _msmqDFName = AsyncDataFilerHelper.BuildMsmqDirectFormatName(msmqBase, hostname);
                    _asyncAddress = new EndpointAddress(msmqAddress);
                }
            }
        }
        public string DataFilerUrl { get; }
        
        #region Proxy passthrough functions

        /// <summary>
        /// Returns an empty string only when the service answers 0. A non-zero answer or any
        /// exception becomes message text, so Ping never throws.
        /// </summary>
        public string Ping()
        {
            int result;

            try
            {
                result = SyncDataFilerProxy.Ping();
            }
            catch (Exception e)
            {
                return e.GetAllExceptionMessages(" ");
            }

            if (result != 0)
                return "Ping returns: " + result;

            return "";
        }

        public ServiceHost OpenCheckServiceHost(string hostname, string instance, ResourceTypes resType,
            string application,
            int port, string pathToChecks, out bool roundTripFailed)
        {
            string error = string.Empty;
            var ret = OpenCheckServiceHost(hostname, instance, resType, application, port, pathToChecks, null, string.Empty, out error);
            roundTripFailed = !string.IsNullOrEmpty(error);
            return ret;
        }

        public ServiceHost OpenCheckServiceHost(string hostname, string application, int port, string pathToChecks, out bool roundTripFailed)
        {
            string error = string.Empty;
            var ret = OpenCheckServiceHost(hostname, string.Empty, null, application, port, pathToChecks, null, string.Empty, out error);
            roundTripFailed = !string.IsNullOrEmpty(error);
            return ret;
        }

        /// <summary>
        /// Open the Check Service host so that Data Filer may disable the check later if required.
        /// Calling this function is mandatory for a resource (server) based check and is optional for process based checks.
        /// Use in conjunction with the CloseCheckServiceHost function.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">Instance of registered process</param>
        /// <param name="resType"></param>
        /// <param name="application"></param>
        /// <param name="port">port to open HICheck service </param>
        /// <param name="pathToChecks">path to webservice folder</param>
        /// <param name="roundTripErrorMessage">output error message this parameter is populated by the data filer alerting functions to describe any errors that may have occurred while testing communication round trip from monitoring service to itself</param>
        /// <returns></returns>
        public ServiceHost OpenCheckServiceHost(string hostname, string instance, ResourceTypes resType,
            string application,
            int port, string pathToChecks, out string roundTripErrorMessage)
        {
            return OpenCheckServiceHost(hostname, instance, resType, application, port, pathToChecks, null, string.Empty, out roundTripErrorMessage);
        }

        /// <summary>
        /// Open the Check Service host so that Data Filer may disable the check later if required.
        /// Calling this function is mandatory for a resource (server) based check and is optional for process based checks.
        /// Use in conjunction with the CloseCheckServiceHost function.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="application"></param>
        /// <param name="port">port to open HICheck service </param>
        /// <param name="pathToChecks">path to webservice folder</param>
        /// <param name="roundTripErrorMessage">output error message this parameter is populated by the data filer alerting functions to describe any errors that may have occurred while testing communication round trip from monitoring service to itself</param>
        /// <returns></returns>
        public ServiceHost OpenCheckServiceHost(string hostname, string application,
            int port, string pathToChecks, out string roundTripErrorMessage)
        {
            return OpenCheckServiceHost(hostname, string.Empty, null, application, port, pathToChecks, null, string.Empty, out roundTripErrorMessage);
        }

        /// <summary>
        /// Open the Check Service host so that Data Filer may disable the check later if required.
        /// Calling this function is mandatory for a resource (server) based check and is optional for process based checks.
        /// Use in conjunction with the CloseCheckServiceHost function.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">Instance of registered process</param>
        /// <param name="resType"></param>
        /// <param name="application"></param>
        /// <param name="port">port to open HICheck service </param>
        /// <param name="pathToChecks">path to webservice folder</param>
        /// <param name="certificate"></param>
        /// <param name="customNetworkName">custom fqdn to register. Supersedes system generated network name</param>
        /// <param name="roundTripErrorMessage">output error message this parameter is populated by the data filer alerting functions to describe any errors that may have occurred while testing communication round trip from monitoring service to itself</param>
        /// <returns></returns>
        public ServiceHost OpenSecureCheckServiceHost(string hostname, string instance, ResourceTypes resType,
            string application, int port, string pathToChecks, X509Certificate2 certificate, 
            string customNetworkName, out string roundTripErrorMessage)
        {
            return OpenCheckServiceHost(hostname, instance, resType, application, port, pathToChecks, certificate, customNetworkName, out roundTripErrorMessage);
        }

        /// <summary>
        /// Close the open Check Service host.
        /// Callling this function is mandatory for a resource (server) based check and is optional for process based checks.
        /// Use in conjunction with the OpenCheckServiceHost function.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance"></param>
        /// <param name="application"></param>
        /// <param name="svcHost">HICheck Service Host</param>
        public void CloseCheckServiceHost(string hostname, string instance, string application, ServiceHost svcHost)
        {
            // A Faulted host is aborted; otherwise the host is closed only if it is not already
            // Closed. The Data Filer is told the host is disabled and not HTTPS even when svcHost
            // is null.
            if (svcHost != null)
            {
                if (svcHost.State == CommunicationState.Faulted)
                    svcHost.Abort();
                else if (svcHost.State != CommunicationState.Closed)
                    svcHost.Close();
            }

            string fqdn = GetFullyQualifiedDomainName(hostname);
            SyncDataFilerProxy.DisableHost(fqdn, hostname, instance, string.Empty);
            SyncDataFilerProxy.UpdateHostHttps(fqdn, hostname, instance, string.Empty, false);
        }

        /// <summary>
        /// Returns Web Filing stats from the Data Filer.
        /// </summary>
        /// <param name="level">desired level of detail</param>
        /// <returns>Entry List containing stats</returns>
        public EntryList GetWebFilingStats(LevelOfDetail level)
        {
            return SyncDataFilerProxy.GetFilingStats(level);
        }

        /// <summary>
        /// Creates a record in Managed Host Status (and MRTG related tables)
        /// for the specified host and instance with the appropriateServiceType and
        /// the flag Listening set to true indicating this services is started and is running
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="port">port listening on</param>
        /// <returns></returns>
        public int RegisterHost(string hostname, int port)
        {
            // Secure registration runs before the host call. This overload reports through
            // ManagementListenerStarted, not RegisterHost.
            SecureRegisterResourceIfNotAlready();
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.ManagementListenerStarted(fqdn, hostname, port);
        }

        public int RegisterHost(string hostname, string instance, string environment, int port)
        {
            SecureRegisterResourceIfNotAlready();
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.RegisterHost(fqdn, hostname, instance, environment, port);
        }

        public int RegisterWebAppHost(string hostname, string instance, string hostSetting, int port, bool useHttps)
        {
            SecureRegisterResourceIfNotAlready();
            string fqdn = GetFullyQualifiedDomainName(hostname);

            return SyncDataFilerProxy.RegisterWebAppHost(fqdn, hostname, instance, hostSetting, port, useHttps);
        }

        /// <summary>
        /// set the Listening flag in the Managed Host Status table for the passed in hostname to false,
        /// indicating the Listener services on this host is unable to receive data, therefore unable to process any
        /// transactions
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        public int DisableHost(string hostname)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.ManagementListenerStopped(fqdn, hostname);
        }

        public int DisableHost(string hostname, string instance, string environment)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.DisableHost(fqdn, hostname, instance, environment);
        }

        /// <summary>
        /// Registers a resource (server) in the Resource Catalog Service.
        /// The hostname is passed in to resolve and fully qualify the hostname using the current machine's
        /// network addresses.
        /// Resource registration is mandatory for processes to be able to update instances on the resource.
        /// Resource registration is optional for processes that do not require instances.
        /// example: Many instances may create and inherit properties from one resource (server)
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="resType"></param>
        /// <returns></returns>
        public int RegisterResource(string hostname, ResourceTypes resType)
        {
            string status;
            return RegisterResource(hostname, string.Empty, string.Empty, resType, out status);
        }

        /// <summary>
        /// Registers a resource instance (process) in the Resource Catalog Service.
        /// The hostname is passed in to resolve and fully qualify the hostname using the current machine's
        /// network addresses.
        /// Resource registration is mandatory for processes to be able to update instances on the resource.
        /// Resource registration is optional for processes that do not require instances.
        /// </summary>
        /// <param name="hostname">host name of server</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="resType"></param>
        /// <returns></returns>
        public int RegisterResource(string hostname, string instance, string environment, ResourceTypes resType)
        {
            string status;
            return RegisterResource(hostname, instance, environment, resType, out status);
        }
        /// <summary>
        /// SecureRegisterResourceIfNotAlready runs outside the try block, so its exceptions reach
        /// the caller. Failures from the registration call itself come back as a negative result
        /// with status set: the server's value, or -1 on exception. On success status is empty.
        /// </summary>
        public int RegisterResource(string hostname, string instance, string environment, 
            ResourceTypes resType, out string status)
        {
            int result;
            string fqdn = GetFullyQualifiedDomainName(hostname);
            SecureRegisterResourceIfNotAlready();
            ResourcePropertiesWrapper wrapper = new ResourcePropertiesWrapper();
            wrapper.rd = new ResourceProperties
            {
                TypeID = resType,
                FullyQualifiedDomainName = fqdn
            };
            try
            {
                // HIEnterpriseIntegration resources go through RegisterResourceByLogType; all
                // other types go through RegisterResource. Both use the HMAC proxy.
                if (resType == ResourceTypes.HIEnterpriseIntegration)
                    result = SyncDataFilerProxyHmac.RegisterResourceByLogType(hostname, instance, environment, wrapper);
                else
                    result = SyncDataFilerProxyHmac.RegisterResource(hostname, instance, environment, wrapper);

                if (result < 0)
                {
                    status = GetRegisterResourceStatusMessage(fqdn, instance, environment, 
                        string.Format("result: {0}", result));
                    return result;
                }
            }
            catch (Exception e)
            {
                status = GetRegisterResourceStatusMessage(fqdn, instance, environment, 
                    string.Format("exception: {0}", e));
                return -1;
            }
            
            status = string.Empty;
            return result;
        }

        /// <summary>
        /// The labels follow the parameter docs: instance is written as "category" and environment
        /// as "instance". Blank parts are left out. For example, fqdn "srv01.corp", instance "Web",
        /// empty environment and "result: -3" give "RegisterResource for host: srv01.corp category:
        /// Web result: -3".
        /// </summary>
        private string GetRegisterResourceStatusMessage(string fqdn, string instance, 
            string environment, string result)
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
        /// Removes a resource instance (process) from the resource (server) in the Resource Catalog Service.
        /// The hostname is passed in to resolve and fully qualify the hostname using the current machine's
        /// network addresses.
        /// Removes the resource including all registered checks and updates for the specified instance.
        /// Resource registration is optional for processes that do not require instances.
        /// </summary>
        /// <param name="hostname">host name of server</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <returns><0 for error, >=0 for success</returns>
        public int RemoveResource(string hostname, string instance, string environment)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                // A timeout maps to -504, the negated HTTP gateway-timeout code. A fault maps
                // through GetStatusIdFromFault. Any other exception propagates.
                return SyncDataFilerProxy.RemoveResource(fqdn, hostname, instance, environment);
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
        /// Adds search tags to a resource instance (process) in the Resource Catalog Service.
        /// The hostname is passed in to resolve and fully qualify the hostname using the current machine's
        /// network addresses.
        /// </summary>
        /// <param name="hostname">host name of server</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="tags">Search Tags to add</param>
        /// <returns><0 for error, >=0 for success</returns>
        public int TagResource(string hostname, string instance, string environment, params Tag[] tags)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            return SyncDataFilerProxy.TagResource(fqdn, hostname, instance, environment, tags);
        }
        #endregion

        private void SecureRegisterResourceIfNotAlready()
        {
            // Registration goes through the HMAC proxy; RegisterIfNotAlready decides whether
            // anything needs to be sent.
            _secureRegisterResourceIfNotAlready.RegisterIfNotAlready(DataFilerUrl, SyncDataFilerProxyHmac);
        }

        /// <summary>
        /// Writes the supplied entries to the Data Filer through the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance</param>
        /// <param name="environment">resource sub-instance (instance of process)</param>
        /// <param name="entries">entry list to write</param>
        /// <param name="isOldData">if data is being refiled after a delay</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        private int WriteEntryList(string hostname, string instance, string environment, EntryList entries, bool isOldData, int priority = 0)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            // Every mode other than SyncOnly tries the queue first. In SyncWithAsyncFailover, any
            // exception in this block falls through to the SOAP call below, including one from the
            // availability check. In AsyncOnly the same exception is wrapped and rethrown, so SOAP
            // is never tried.
            if (_filingMode != DataFilingMode.SyncOnly)
            {
                try
                {

                    // An unavailable queue is turned into an exception on purpose, so that it
                    // takes the same fallback path as a send failure.
                    if (!TestMSMQAvailability())
                        throw new Exception();

                    if (isOldData)
                        AsyncDataFilerProxy.LogOldDataAsync(fqdn, hostname, instance, environment, entries);
                    else
                        AsyncDataFilerProxy.LogDataAsync(fqdn, hostname, instance, environment, entries);

                    // A queued send returns no server result, so 0 stands for success here. The
                    // SOAP path returns whatever the Data Filer answered.
                    return 0;
                }
                catch (Exception e)
                {
                    if (_filingMode == DataFilingMode.AsyncOnly)
                        throw new ApplicationException("Failed to file data asynchronously.", e);
                }
            }

            // The SOAP path goes through the HMAC proxy. Priority reaches only LogData; LogOldData
            // takes no priority.
            try
            {
                if (isOldData)
                    return SyncDataFilerProxyHmac.LogOldData(fqdn, hostname, instance, environment, entries);
                else
                    return SyncDataFilerProxyHmac.LogData(fqdn, hostname, instance, environment, entries, priority);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Failed to file data synchronously.", e);
            }
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance</param>
        /// <param name="environment">resource sub-instance (instance of process)</param>
        /// <param name="timeStamp">time stamp</param>
        /// <param name="appId">application id</param>
        /// <param name="description">Description attached at the HOST/APP_LOG Table</param>
        /// <param name="xmlData">Xml Data attached at the HOST/APP_LOG table</param>
        /// <param name="entries">entry list to file</param>
        /// <param name="isOldData">if data is being refiled after a delay</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, string environment, DateTime timeStamp, int appId,
            string description,
            string xmlData, EntryList entries, bool isOldData)
        {
            return WriteEntryList(hostname, instance, environment, timeStamp, appId, description, xmlData, entries, isOldData, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="timeStamp">time stamp</param>
        /// <param name="appId">application id</param>
        /// <param name="description">Description attached at the HOST/APP_LOG Table</param>
        /// <param name="xmlData">Xml Data attached at the HOST/APP_LOG table</param>
        /// <param name="entries">entry list to file</param>
        /// <param name="isOldData">if data is being refiled after a delay</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, string environment, DateTime timeStamp, int appId, 
            string description, 
            string xmlData, EntryList entries, bool isOldData, int priority)
        {
            // This overwrites TimeStamp, ApplicationID, Data and Description on every entry of the
            // caller's list, so the list is changed in place. The timestamp is formatted as given,
            // with no UTC conversion; "Z" is a literal suffix. InvariantCulture keeps the ':'
            // separators and digits independent of the thread culture.
            foreach (var e in entries.Entries)
            {
                e.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
                e.ApplicationID = appId;
                e.Data = xmlData;
                e.Description = description;
            }

            return WriteEntryList(hostname, instance, environment, entries, isOldData, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// Timestamp is set to current time.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="entries">entry list to file</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, EntryList entries)
        {
            return WriteEntryList(hostname, entries, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// Timestamp is set to current time.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="entries">entry list to file</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, EntryList entries, int priority)
        {
            // DateTime.UtcNow is read once per entry, so entries in one list can differ by a
            // second at a boundary. entries and entries.Entries must be non-null.
            foreach (var e in entries.Entries)
                e.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            return WriteEntryList(hostname, string.Empty, string.Empty, entries, false, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="timeStamp"></param>
        /// <param name="entries">entry list to file</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, DateTime timeStamp, EntryList entries)
        {
            return WriteEntryList(hostname, timeStamp, entries, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="timeStamp"></param>
        /// <param name="entries">entry list to file</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, DateTime timeStamp, EntryList entries, int priority)
        {
            foreach (var e in entries.Entries)
                e.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            return WriteEntryList(hostname, string.Empty, string.Empty, entries, false, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="entries">entry list to file</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, EntryList entries)
        {
            return WriteEntryList(hostname, instance, entries, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// Timestamp is set to current time.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="entries">entry list to file</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, EntryList entries, int priority)
        {
            foreach (var e in entries.Entries)
                e.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            return WriteEntryList(hostname, instance, string.Empty, entries, false, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="timeStamp"></param>
        /// <param name="entries">entry list to file</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, DateTime timeStamp, EntryList entries)
        {
            return WriteEntryList(hostname, instance, timeStamp, entries, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="timeStamp"></param>
        /// <param name="entries">entry list to file</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, DateTime timeStamp, EntryList entries, int priority)
        {
            foreach (var e in entries.Entries)
                e.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            return WriteEntryList(hostname, instance, string.Empty, entries, false, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="entries">entry list to file</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, string environment, EntryList entries)
        {
            return WriteEntryList(hostname, instance, environment, entries, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// Timestamp is set to current time.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="entries">entry list to file</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, string environment, EntryList entries, int priority)
        {
            foreach (var e in entries.Entries)
                e.TimeStamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            return WriteEntryList(hostname, instance, environment, entries, false, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="timeStamp"></param>
        /// <param name="entries">entry list to file</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, string environment, DateTime timeStamp, EntryList entries)
        {
            return WriteEntryList(hostname, instance, environment, timeStamp, entries, 0);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="timeStamp"></param>
        /// <param name="entries">entry list to file</param>
        /// <param name="priority">DF Priority Filing -> Only used for DB writing. Higher priority gets writted first in a queue</param>
        /// <returns></returns>
        public int WriteEntryList(string hostname, string instance, string environment, DateTime timeStamp, EntryList entries, int priority)
        {
            foreach (var e in entries.Entries)
                e.TimeStamp = timeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            return WriteEntryList(hostname, instance, environment, entries, false, priority);
        }

        /// <summary>
        /// Writes an entry list to the Data Filer through
        /// the method as specified by the FilingMode.
        /// </summary>
        /// <param name="hostname">host name as it is generated at data collection</param>
        /// <param name="instance">resource instance (category of process) that does not require uniqueness to the resource category</param>
        /// <param name="environment">resource sub-instance (instance of process) that requires uniqueness to the resource category</param>
        /// <param name="entries">entry list to resend</param>
        /// <param name="retryTime">Time when last attempt was done</param>
        /// <param name="isOldData">Is this old data</param>
        public void LogDataAsyncResend(string hostname, string instance, string environment, EntryList entries, DateTime retryTime, bool isOldData)
        {
            // This always uses the queue, whatever FilingMode is, and skips the availability
            // check. With SyncOnly, _asyncAddress has not been assigned.
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                if (isOldData)
                    AsyncDataFilerProxy.LogOldDataAsyncResend(fqdn, hostname, instance, environment, entries, retryTime);
                else
                    AsyncDataFilerProxy.LogDataAsyncResend(fqdn, hostname, instance, environment, entries, retryTime);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Failed to resend data asynchronously.", e);
            }
        }

        public void LogDataResend(string hostname, string instance, string environment, EntryList entries, DateTime retryTime, bool isOldData)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                // The resend goes through the HMAC SOAP proxy regardless of FilingMode.
                if (isOldData)
                    SyncDataFilerProxyHmac.LogOldDataResend(fqdn, hostname, instance, environment, entries, retryTime);
                else
                    SyncDataFilerProxyHmac.LogDataResend(fqdn, hostname, instance, environment, entries, retryTime);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Failed to resend data synchronously.", e);
            }
        }

        /// <summary>
        /// Returns true if the queue is available to send messages
        /// by making a call to the Data Filer web service's method to test default transactional msmq
        /// queue's availability
        /// </summary>
        /// <returns></returns>
        public bool CanLogEmptyPayloadAsync()
        {
            // This asks the Data Filer, over SOAP, about its default transactional queue. It does
            // not test the local queue used by TestMSMQAvailability.
            return SyncDataFilerProxy.CanLogEmptyPayloadAsync();
        }

        /// <summary>
        /// Enables or disables configuraton auditing for resources (servers) that are hosting the input farm name
        /// </summary>
        /// <param name="machineName"></param>
        /// <param name="farmName"></param>
        /// <param name="enable"></param>
        /// <param name="forceSet"></param>
        /// <returns></returns>
        public string SetConfigurationAuditorEnabledForFarm(string machineName, string farmName, bool enable,
            bool forceSet)
        {
            string fqdn = GetFullyQualifiedDomainName(machineName);
            return SyncDataFilerProxy.SetConfigurationAuditorEnabledForFarm(fqdn, machineName, farmName, enable,
                forceSet);
        }

        /// <summary>
        /// Enables or disables login time collection for resources (servers) that are hosting the input farm name
        /// </summary>
        /// <param name="machineName"></param>
        /// <param name="farmName"></param>
        /// <param name="enable"></param>
        /// <param name="forceSet"></param>
        /// <returns></returns>
        public string SetLoginTimeCollectionEnabledForFarm(string machineName, string farmName, bool enable,
            bool forceSet)
        {
            string fqdn = GetFullyQualifiedDomainName(machineName);
            return SyncDataFilerProxy.SetLoginTimeCollectionEnabledForFarm(fqdn, machineName, farmName, enable, forceSet);
        }

        /// <summary>
        /// Disables alerting on all checks for a resource
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="durationInMinutes">0 for indefinite, or time to auto enable</param>
        /// <param name="disableChildResources">whether to disable alerting on all child resources</param>
        /// <returns><0 for error, >=0 for success</returns>
        public int DisableAlertingOnResource(string hostname, string instance, string environment, int durationInMinutes, bool disableChildResources)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);

            try
            {
                // -504 matches the negated gateway-timeout code that GetStatusIdFromFault would
                // produce for a "GatewayTimeout" fault.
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
        /// Enables alerting on all checks in the resource
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="instance"></param>
        /// <param name="environment"></param>
        /// <param name="enableChildResources">whether to enable alerting on all child resources</param>
        /// <returns></returns>

        public int EnableAlertingOnResource(string hostname, string instance, string environment, bool enableChildResources)
        {
            string fqdn = GetFullyQualifiedDomainName(hostname);
            try
            {
                // Only timeouts are mapped here; a FaultException reaches the caller unchanged.
                return SyncDataFilerProxy.EnableAlertingOnResource(fqdn, hostname, instance, environment, enableChildResources);
            }
            catch (TimeoutException)
            {
                return -(int)HttpStatusCode.GatewayTimeout;
            }
        }

        private string GetFullyQualifiedDomainName(string hostname)
        {
            return GetHostNamesOf(hostname).FullyQualifiedDomainName;
        }

        private string GetMostSpecificHostName(string hostname)
        {
            return GetHostNamesOf(hostname).GetMostSpecificHostName();
        }

        private IHostNameInfo GetHostNamesOf(string hostname)
        {
            // The lookup is cached case-insensitively, so "SRV01" and "srv01" share one entry. Two
            // threads may both resolve the same name; the first TryAdd wins, and each caller
            // returns the value it computed itself. A null hostname makes the dictionary throw
            // ArgumentNullException.
            if (!_hostnames.TryGetValue(hostname, out IHostNameInfo hostNameInfo))
            {
                hostNameInfo = _hostnameFactory.GetHostNamesOf(hostname);
                _hostnames.TryAdd(hostname, hostNameInfo);
            }

            return hostNameInfo;
        }

        /// <summary>
        /// The fault message is parsed as an HttpStatusCode name or number and negated. "NotFound"
        /// gives -404, and "503" also parses to give -503. Any other message gives -1.
        /// </summary>
        private int GetStatusIdFromFault(FaultException ex)
        {
            if (Enum.TryParse(ex.Message, out HttpStatusCode statusCode))
            {
                return -(int)statusCode;
            }
            else
            {
                return -1;
            }
        }
    }
}
