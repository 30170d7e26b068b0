using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// Abstraction of providing data to <see cref="ISystemPulseReporter"/>.
    /// </summary>
    internal interface IMonitoringDataProvider
    {
        /// <summary>
        /// Collects data and forwards it along to System Pulse.
        /// </summary>
        Task CollectAndSendDataAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken);
    }
}
