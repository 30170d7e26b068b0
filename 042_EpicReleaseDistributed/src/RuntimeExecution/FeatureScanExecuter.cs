using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Feature;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Evaluates each feature check the server's feature-scan settings hold (saved by the settings processor) and
    /// reports the results, keyed as the settings key them, to the server's feature endpoint.
    /// </summary>
    public class FeatureScanExecuter : RepeatableExecuterBase
    {
        private readonly IClientContext _context;
        private readonly IFeatureScanConfigurationDataStore _configurationDataStore;
        private readonly IFeatureEvaluator _featureEvaluator;

        public FeatureScanExecuter(IFeatureScanConfigurationDataStore configurationDataStore)
            : this(ClientContextFactory.GetClientContext(), configurationDataStore, new FeatureEvaluator())
        {
        }

        internal FeatureScanExecuter(IClientContext context, IFeatureScanConfigurationDataStore configurationDataStore, IFeatureEvaluator featureEvaluator)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _configurationDataStore = configurationDataStore ?? throw new ArgumentNullException(nameof(configurationDataStore));
            _featureEvaluator = featureEvaluator ?? throw new ArgumentNullException(nameof(featureEvaluator));
        }

        public override string ActionDescription => "scanning features";

        protected internal override async Task RunInternalAsync()
        {
            Settings.FeatureScanSettings settings;
            using (SubscribeTo(_configurationDataStore))
            {
                settings = await _configurationDataStore.LoadAsync();
            }

            if (settings?.FeatureCheckSpecificationMap == null || settings.FeatureCheckSpecificationMap.Count == 0)
            {
                return;
            }

            var results = new Dictionary<int, IFeatureResult>();
            using (SubscribeTo(_featureEvaluator))
            {
                foreach (var featureCheck in settings.FeatureCheckSpecificationMap)
                {
                    results[featureCheck.Key] = _featureEvaluator.Evaluate(featureCheck.Value);
                }
            }

            await _context.WebRequestRunner.ExecuteWebRequest(new ReportFeatureScanResults(new FeatureScanResults { FeatureResults = results }));
            OnVerbose($"Reported {results.Count} feature scan result(s) to server.");
        }
    }
}
