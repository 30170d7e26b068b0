using System.Threading.Tasks;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Used to report back the results of the lifecycle components.
    /// </summary>
    public interface ILifecycleResultsReporter
    {
        /// <summary>
        /// Report the results from the lifecycle agent.
        /// </summary>
        /// <param name="results">The results.</param>
        Task ReportResultsAsync(LifecycleResults results);
    }
}
