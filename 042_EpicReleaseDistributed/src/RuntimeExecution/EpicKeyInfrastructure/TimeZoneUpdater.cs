using System;
using System.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Controls the updating of time zones specific ids
    /// </summary>
    public class TimeZoneUpdater : AutomationObservableBase
    {
        private readonly IEpicKeyInfrastructureExecutorHelper _helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeZoneUpdater"/> class.
        /// </summary>
        /// <param name="helper"> The <see cref="EpicKeyInfrastructureExecutorHelper"/> </param>
        public TimeZoneUpdater(IEpicKeyInfrastructureExecutorHelper helper)
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
        }

        /// <summary>
        /// Updates Time Zone specific ids
        /// </summary>
        /// <param name="environmentToConnect"> The current <see cref="EpicKeySetupInformation"/> </param>
        /// <param name="error"> The out <see cref="EpicKeyInfrastructureErrorData"/> if there is an error. </param>
        /// <returns> True for success, false otherwise. </returns>
        public bool UpdateTimeZones(EpicKeySetupInformation environmentToConnect, out EpicKeyInfrastructureErrorData error)
        {
            try
            {
                // error is cleared first so every success path returns it as null.
                error = null;
                // A null or empty TimeZones list counts as success, and the helper is not called.
                // errorMessage can hold several newline-separated messages, one for each variant
                // that failed.
                if (environmentToConnect.TimeZones != null && environmentToConnect.TimeZones.Any() && !_helper.SetTimeZoneSpecificIds(environmentToConnect.EnvironmentName, environmentToConnect.TimeZones, out string errorMessage))
                {
                    KnowledgebaseErrorData errorDataTimeZonesNotSet = new EpicKeyInfrastructureExecutorFailedToSetTimeZones(errorMessage, this);
                    error = GetErrors(errorDataTimeZonesNotSet, environmentToConnect);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // The exception's message becomes the error text, and the exception itself is kept
                // with it.
                KnowledgebaseErrorData errorDataTimeZonesNotSet = new EpicKeyInfrastructureExecutorFailedToSetTimeZones(e.Message, e, this);
                error = GetErrors(errorDataTimeZonesNotSet, environmentToConnect);
                return false;
            }
        }

        /// <summary>
        /// Observers are notified before the URL lookup. Every time-zone error reports phase
        /// SatelliteCreatesKey.
        /// </summary>
        private EpicKeyInfrastructureErrorData GetErrors(KnowledgebaseErrorData errorData, EpicKeySetupInformation environmentToConnect)
        {
            OnError(errorData);
            var url = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorUrl(errorData.Exception)?.AbsoluteUri;
            return new EpicKeyInfrastructureErrorData
            {
                Guid = environmentToConnect.RegisteredGuid,
                EnvironmentId = environmentToConnect.EnvironmentId,
                Message = errorData.Exception.Message,
                KnowledgeBaseId = Diagnostics.ReleaseKnowledgebaseProvider.Provider.GetErrorId(url),
                Phase = SatellitePhase.SatelliteCreatesKey,
            };
        }
    }
}
