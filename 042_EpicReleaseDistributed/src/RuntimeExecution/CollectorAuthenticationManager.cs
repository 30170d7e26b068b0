using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.OpenTelemetry;
using Epic.Release.Distributed.WebRequests.CollectorAuthentication;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// On a gateway collector machine: asks the server which agents may send to this collector (all of them the
    /// first time, when the collector's allowed_tokens folder holds none, else the changes), keeps one public-key
    /// file per allowed agent GUID in that folder and removes the files of blocked ones, then confirms to the
    /// server the actions it applied.
    /// </summary>
    public class CollectorAuthenticationManager : RepeatableExecuterBase
    {
        private readonly IClientContext _context;
        private readonly ICollectorMonitoringManager _collectorMonitoringManager;

        public CollectorAuthenticationManager() : this(ClientContextFactory.GetClientContext(), new CollectorMonitoringManager())
        {
        }

        internal CollectorAuthenticationManager(IClientContext context, ICollectorMonitoringManager collectorMonitoringManager)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _collectorMonitoringManager = collectorMonitoringManager ?? throw new ArgumentNullException(nameof(collectorMonitoringManager));
        }

        public override string ActionDescription => "updating collector authentication data";

        protected internal override async Task RunInternalAsync()
        {
            string collectorDirectory;
            using (SubscribeTo(_collectorMonitoringManager))
            {
                if (!_collectorMonitoringManager.IsGatewayCollectorMachine(out collectorDirectory))
                {
                    return;
                }
            }

            var tokensDirectory = new DirectoryInfo(Path.Combine(collectorDirectory, CollectorConstants.TokensDirectoryName));
            var loadAll = !tokensDirectory.Exists || !tokensDirectory.EnumerateFiles().Any();

            CollectorAuthenticationDataWithPublicKey data;
            try
            {
                data = await _context.WebRequestRunner.ExecuteWebRequestAsync<CollectorAuthenticationDataWithPublicKey>(
                    new GetCollectorAuthenticationDataRequest(loadAll));
            }
            catch (Exception ex)
            {
                OnError(new CollectorAuthenticationRetrievalErrorData(ex, this));
                return;
            }

            var actions = data?.GuidKeyActions?.ToList();
            if (actions == null || actions.Count == 0)
            {
                return;
            }

            try
            {
                tokensDirectory.Create();
                foreach (var action in actions)
                {
                    var file = Path.Combine(tokensDirectory.FullName, action.AgentGuid.ToString());
                    if (action.Blocked)
                    {
                        File.Delete(file);
                    }
                    else
                    {
                        File.WriteAllText(file, action.PublicKey ?? string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(new CollectorAuthenticationFileIOErrorData(ex, this));
                return;
            }

            try
            {
                var applied = actions.Select(a => new GuidKeyAction { AgentGuid = a.AgentGuid, Blocked = a.Blocked });
                await _context.WebRequestRunner.ExecuteWebRequest(new PostCollectorAuthenticationData(new CollectorAuthenticationData(applied)));
            }
            catch (Exception ex)
            {
                OnError(new CollectorAuthenticationPostErrorData(ex, this));
            }
        }
    }
}
