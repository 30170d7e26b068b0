using System;
using System.Threading.Tasks;
using Epic.Release.Deployment;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Monitoring;
using Epic.Release.Monitoring.Validation;

namespace Epic.Release.Distributed
{
    internal interface IClientContext : IDisposable
    {
        RunType CurrentRunType { get; }

        Guid ClientGuid { get; }

        Version Version { get; }

        bool IsForce { get; }

        IRunContextControllers RunContextControllers { get; }

        ActionJobModule ActionJobModule { get; }

        IWebRequestRunner WebRequestRunner { get; }

        IRegistryModule RegistryModule { get; }

        ISecurityModule SecurityModule { get; }

        IDistributedProcessModule DistributedProcessModule { get; }

        IDownloadHelper DownloadHelper { get; }

        IApplicationStatusApiHandler ApplicationStatusApiHandler { get; }

        IValidationParameterFactory ValidationParameterFactory { get; }

        ISystemPulseReporter SystemPulseReporter { get; }

        Task<string> HostnameAsync { get; }

        Runtime RuntimeSettings { get; }

        IExternalWebRequestRunner ExternalWebRequestRunner { get; }
    }
}
