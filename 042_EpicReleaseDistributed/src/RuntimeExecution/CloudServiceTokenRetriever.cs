using System;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.OpenTelemetry;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Every run checks whether the cloud-service access token is due (every AccessTokenRetrievalIntervalInMinutes);
    /// when it is, asks the server for it and writes it to the token file the collector reads.
    /// </summary>
    public class CloudServiceTokenRetriever : RepeatableExecuterBase
    {
        private readonly IClientContext _context;
        private readonly IAccessTokenRetriever _tokenRetriever;
        private readonly IAccessTokenFileWriter _tokenFileWriter;
        private readonly ICurrentTime _currentTime;

        public CloudServiceTokenRetriever()
            : this(ClientContextFactory.GetClientContext(), new CloudServiceAccessTokenRetriever(), new CloudServiceAccessTokenFileWriter(), CurrentTimeProxy.Get())
        {
        }

        internal CloudServiceTokenRetriever(IClientContext context, IAccessTokenRetriever tokenRetriever, IAccessTokenFileWriter tokenFileWriter, ICurrentTime currentTime)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _tokenRetriever = tokenRetriever ?? throw new ArgumentNullException(nameof(tokenRetriever));
            _tokenFileWriter = tokenFileWriter ?? throw new ArgumentNullException(nameof(tokenFileWriter));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
        }

        public override string ActionDescription => "retrieving the cloud service access token";

        protected internal override async Task RunInternalAsync()
        {
            var accessor = CheckInStats.GetDataAccessor(_context.RegistryModule);
            var stats = accessor.FileInfo.Exists ? accessor.Load() : null;
            var last = stats?.CloudServiceTokenRetrievalTimestamp;
            if (last.HasValue && _currentTime.UtcNow - last.Value < TimeSpan.FromMinutes(CollectorConstants.AccessTokenRetrievalIntervalInMinutes))
            {
                return;
            }

            using (SubscribeTo(_tokenRetriever))
            using (SubscribeTo(_tokenFileWriter))
            {
                var token = await _tokenRetriever.GetTokenAsync();
                _tokenFileWriter.WriteTokenToFile(token,
                    Path.Combine(_context.RegistryModule.ProgramDataDirectory.FullName, CollectorConstants.AccessTokenFileName));
            }

            if (stats != null)
            {
                stats.CloudServiceTokenRetrievalTimestamp = _currentTime.UtcNow;
                accessor.Save(stats);
            }
        }
    }
}
