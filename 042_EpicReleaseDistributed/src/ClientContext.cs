using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Epic.EnterpriseMonitoring;
using Epic.Release.Deployment;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Monitoring;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Monitoring;
using Epic.Release.Monitoring.Validation;
using Microsoft.Extensions.DependencyInjection;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// The client-level modules of one agent run, built on first use.
    /// </summary>
    internal class ClientContext : IClientContext
    {
        private readonly Lazy<RegistryModule> _registryModule;
        private readonly Lazy<WebRequestRunner> _webRequestRunner;
        private readonly Lazy<ActionJobModule> _actionJobModule;
        private readonly Lazy<ISecurityModule> _securityModule;
        private readonly Lazy<IDownloadHelper> _downloadHelper; // Epic.Release.Deployment's, as IClientContext holds it
        private readonly Lazy<IApplicationStatusApiHandler> _applicationStatusApiHandler;
        private readonly Lazy<IValidationParameterFactory> _validationParameterFactory;
        private readonly Lazy<ISystemPulseReporter> _systemPulseReporter;
        private readonly Lazy<Runtime> _runtimeSettings;
        private readonly Lazy<IExternalWebRequestRunner> _externalWebRequestRunner;
        private readonly Lazy<ServiceProvider> _httpClients;

        public ClientContext(RunType runType, IRunContextControllers runContextControllers, ICancelable cancelable, bool isForce)
        {
            CurrentRunType = runType;
            RunContextControllers = runContextControllers;
            IsForce = isForce;

            _registryModule = new Lazy<RegistryModule>(() =>
            {
                var registryModule = new RegistryModule();
                // The install writes the agent's path and version; before it has, there is nothing to read.
                if (registryModule.DoesDistributedKeyExist() && registryModule.DoesRegistryValueExist("Path"))
                {
                    registryModule.ReadFromRegistry();
                }

                return registryModule;
            });
            _webRequestRunner = new Lazy<WebRequestRunner>(() => new WebRequestRunner(RegistryModule, this));
            _actionJobModule = new Lazy<ActionJobModule>(() => new ActionJobModule(this));
            _securityModule = new Lazy<ISecurityModule>(() => new SecurityModule(RegistryModule));
            _downloadHelper = new Lazy<IDownloadHelper>(() => new Downloads.DownloadHelper(() => RegistryModule.ProgramDataDirectory));
            _applicationStatusApiHandler = new Lazy<IApplicationStatusApiHandler>(() => new ApplicationStatusApiHandler(RegistryModule));
            _validationParameterFactory = new Lazy<IValidationParameterFactory>(() => new ValidationParameterFactory(this));
            _systemPulseReporter = new Lazy<ISystemPulseReporter>(CreateSystemPulseReporter);
            _runtimeSettings = new Lazy<Runtime>(() =>
            {
                var accessor = Runtime.GetDataAccessor(RegistryModule);
                return accessor.FileInfo.Exists ? accessor.Load() : new Runtime();
            });
            _httpClients = new Lazy<ServiceProvider>(() => new ServiceCollection().AddHttpClient().BuildServiceProvider());
            _externalWebRequestRunner = new Lazy<IExternalWebRequestRunner>(() =>
                new ExternalWebRequestRunner(_httpClients.Value.GetRequiredService<IHttpClientFactory>()));
            HostnameAsync = Task.Run(() => Dns.GetHostEntry(Dns.GetHostName()).HostName);
        }

        public RunType CurrentRunType { get; }

        public Guid ClientGuid => RegistryModule.ReadClientGuid();

        public Version Version => RegistryModule.ClientVersion ?? GetType().Assembly.GetName().Version;

        public bool IsForce { get; }

        public IRunContextControllers RunContextControllers { get; }

        public ActionJobModule ActionJobModule => _actionJobModule.Value;

        public IWebRequestRunner WebRequestRunner => _webRequestRunner.Value;

        public IRegistryModule RegistryModule => _registryModule.Value;

        public ISecurityModule SecurityModule => _securityModule.Value;

        public IDistributedProcessModule DistributedProcessModule { get; } = new DistributedProcessModule();

        public IDownloadHelper DownloadHelper => _downloadHelper.Value;

        public IApplicationStatusApiHandler ApplicationStatusApiHandler => _applicationStatusApiHandler.Value;

        public IValidationParameterFactory ValidationParameterFactory => _validationParameterFactory.Value;

        public ISystemPulseReporter SystemPulseReporter => _systemPulseReporter.Value;

        public Task<string> HostnameAsync { get; }

        public Runtime RuntimeSettings => _runtimeSettings.Value;

        public IExternalWebRequestRunner ExternalWebRequestRunner => _externalWebRequestRunner.Value;

        private ISystemPulseReporter CreateSystemPulseReporter()
        {
            // The monitoring URLs are those the settings processor saved from the server.
            var urls = RegistryModule.DoesRegistryValueExist("SystemPulseUrl")
                ? RegistryModule.ReadEncryptedValue<string>("SystemPulseUrl")
                : string.Empty;
            var factory = new SystemPulseReporterFactory(new List<SystemPulseUrlAndRegistrationDetails>(), new SystemPulseReporterOptions(),
                CurrentTimeProxy.Get(), new DataFilerAmbassadorFactory(), new DataFilerRegistrationHelper(new FileWrapper()));
            return factory.GetSystemPulseReporter(urls);
        }

        public void Dispose()
        {
            if (_webRequestRunner.IsValueCreated)
            {
                _webRequestRunner.Value.Dispose();
            }

            if (_httpClients.IsValueCreated)
            {
                _httpClients.Value.Dispose();
            }
        }
    }
}
