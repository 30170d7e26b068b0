using System;
using Epic.Release.Diagnostics;
using DorroRio.Shell.Deployment.KnowledgebaseEx;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Gets the number of active sessions for a HyperspaceWeb instance.
    /// </summary>
    public class HyperspaceWebSessionCountGetter : AutomationObservableBase
    {
        private const string PerformanceCounterCategoryName = "HyperspaceWeb";

        private const string PerformanceCounterName = "Sessions Active";

        private readonly IPerformanceCounterFactory _counterFactory;
        private readonly string _instanceName;

        /// <summary>
        /// Initializes a new instance of the <see cref="HyperspaceWebSessionCountGetter"/> class.
        /// </summary>
        /// <param name="instanceName">The instance name for the HyperspaceWeb performance counters.</param>
        /// <exception cref="ArgumentNullException"><paramref name="instanceName"/> is <see langword="null"/>, or <see cref="string.Empty"/>.</exception>
        public HyperspaceWebSessionCountGetter(string instanceName)
            : this(instanceName, new SystemPerformanceCounterFactory())
        {
        }

        internal HyperspaceWebSessionCountGetter(string instanceName, IPerformanceCounterFactory counterFactory)
        {
            // An empty name is rejected like null, also with ArgumentNullException.
            if (string.IsNullOrEmpty(instanceName))
            {
                throw new ArgumentNullException(nameof(instanceName));
            }

            _instanceName = instanceName;
            _counterFactory = counterFactory ?? throw new ArgumentNullException(nameof(counterFactory));
        }

        /// <summary>
        /// Attempts to get the number of active sessions for a HyperspaceWeb instance.
        /// If the HyperspaceWeb category, instance, or Sessions Active counter does not exist, zero is returned, and a verbose message is logged.
        /// Exceptions encountered when contacting the performance counters will cause null to be returned and generate warning log entries.
        /// </summary>
        /// <returns>The number of active sessions for the HyperspaceWeb instance specified by <see cref="_instanceName"/>.</returns>
        public int? GetSessionCount()
        {
            // Zero means the counter is absent and null means reading failed, so callers can tell
            // "no sessions" from "unknown".
            try
            {
                // The checks run category, then instance, then counter. The first missing piece
                // returns zero before any counter is opened.
                if (!_counterFactory.CategoryExists(PerformanceCounterCategoryName))
                {
                    OnVerbose($"There is no performance counter category {PerformanceCounterCategoryName}.");
                    return 0;
                }

                if (!_counterFactory.InstanceExists(_instanceName, PerformanceCounterCategoryName))
                {
                    OnVerbose($"There is no instance of {_instanceName} for performance counter category {PerformanceCounterCategoryName}.");
                    return 0;
                }

                if (!_counterFactory.CounterExists(PerformanceCounterName, PerformanceCounterCategoryName))
                {
                    OnVerbose($"There is no performance counter {PerformanceCounterName} for performance counter category {PerformanceCounterCategoryName}.");
                    return 0;
                }

                var definition = new PerformanceCounterDefinition(PerformanceCounterCategoryName, PerformanceCounterName, _instanceName);
                // The counter is disposed after this single reading, so nothing stays open between
                // calls.
                using (var counter = _counterFactory.OpenReadOnly(definition))
                {
                    // The float reading is cast to int, which truncates toward zero, so a reading
                    // of 2.9 becomes 2.
                    return (int)counter.NextValue();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the existence checks or the read ends up here and gives null
                // instead of propagating.
                OnWarning(new HSWebSessionCountErrorData(_instanceName, ex, this));
                OnDebug(ex.ToString());
                return null;
            }
        }
    }
}
