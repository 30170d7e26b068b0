using Epic.Release.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Epic.Release.Monitoring.Validation
{
    /// <summary>
    /// This simple interface defines a method that we can use to provide a list of
    /// named validation parameters to be run.
    /// </summary>
    public interface IValidationParameterFactory
    {
        /// <summary>
        /// Obtains a list of named validation parameters to be used when running validations.
        /// </summary>
        /// <param name="logger">A logger to use when reading validation parameters.</param>
        Task<IReadOnlyList<NamedValidationParameters>> GetLatestValidationParametersAsync(ILogger logger);
    }
}
