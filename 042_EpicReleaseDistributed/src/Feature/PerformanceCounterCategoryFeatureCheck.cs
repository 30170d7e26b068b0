/*
 * Decides whether a performance counter category is installed and, if it is not, whether a
 * compatible variant of it is. The full configuration is checked first. Only when that check fails
 * does the code build a second configuration that holds just the compatible counters, with the
 * same name, help text and type, and check that one. Compatibility is reported as false when no
 * compatible counters are defined, when the reader reports an error, or when anything throws.
 */
using System;
using System.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    public class PerformanceCounterCategoryFeatureCheck : FeatureCheckBase
    {
        private readonly PerformanceCounterCategoryConfiguration _configuration;
        private readonly IPerformanceCounterCategoryManagementFactory _categoryManagementFactory;
        /// <summary>
        /// Turns the full configuration into the compatible-only one. It can be supplied through
        /// the internal constructor, and GenerateCompatibleCountersConfiguration is the public
        /// default.
        /// </summary>
        private readonly Func<PerformanceCounterCategoryConfiguration, PerformanceCounterCategoryConfiguration> _compatibleCountersFactory;
        
        public PerformanceCounterCategoryFeatureCheck(PerformanceCounterCategoryConfiguration configuration, IPerformanceCounterCategoryManagementFactory categoryManagementFactory)
            : this(configuration, categoryManagementFactory, GenerateCompatibleCountersConfiguration)
        {
            
        }

        internal PerformanceCounterCategoryFeatureCheck(PerformanceCounterCategoryConfiguration configuration,
            IPerformanceCounterCategoryManagementFactory categoryManagementFactory,
            Func<PerformanceCounterCategoryConfiguration, PerformanceCounterCategoryConfiguration>
                compatibleCountersFactory)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _categoryManagementFactory = categoryManagementFactory ??
                                         throw new ArgumentNullException(nameof(categoryManagementFactory));
            _compatibleCountersFactory = compatibleCountersFactory ??
                                         throw new ArgumentNullException(nameof(compatibleCountersFactory));
        }

        private static PerformanceCounterCategoryConfiguration GenerateCompatibleCountersConfiguration(
            PerformanceCounterCategoryConfiguration configuration)
        {
            return new PerformanceCounterCategoryConfiguration(configuration.Name, configuration.HelpText,
                configuration.CategoryType,
                configuration.CompatibleCounters.ToArray());
        }

        public override IFeatureResult CheckFeature()
        {
            bool isInstalled;
            var reader = _categoryManagementFactory.CreateReader(_configuration);
            // The reader is subscribed only while the existence test runs.
            using (SubscribeTo(reader))
            {
                isInstalled = reader.CategoryExistsAndContainsAllExpectedCounters();
            }

            // An installed category returns at once with IsCompatible left false, so this method
            // never reports a result as both installed and compatible.
            if (isInstalled)
            {
                return new FeatureResult(isInstalled);
            }

            var isCompatible = DetermineCompatibilityIfAvailable();
            return new FeatureResult(isInstalled) {IsCompatible = isCompatible};
        }

        private bool DetermineCompatibilityIfAvailable()
        {
            // A null CompatibleCounters list means there is no fallback. The method returns here,
            // before the factory would call ToArray on null.
            if (_configuration.CompatibleCounters == null)
            {
                return false;
            }

            try
            {
                var compatibleConfiguration = _compatibleCountersFactory.Invoke(_configuration);
                var reader = _categoryManagementFactory.CreateReader(compatibleConfiguration);
                
                // Errors from this reader are passed on as warnings instead of errors, and
                // ErrorObserver separately records whether any error was raised.
                using (SubscribeTo(AutomationObservable.ConfigureObservable(reader,
                    new ConfiguredObservableOptions(){ErrorAsWarning = true})))
                using (var errorObserver = new ErrorObserver(reader))
                {
                    var isCompatible = reader.CategoryExistsAndContainsAllExpectedCounters();
                    // A reported error overrides a true answer, so a read that partly failed never
                    // counts as compatible.
                    return errorObserver.HasError ? false : isCompatible;
                }
            }
            catch (Exception e)
            {
                OnWarning($"An error occurred when attempting to determine if compatible performance counters were installed: {e.Message}");
                OnDebug(e);
                return false;
            }
        }
    }
}
