using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Helper class to run validation exe
    /// </summary>
    public interface IRunValidationExeHelper : IAutomationObservable
    {
        /// <summary>
        /// Runs the validation exe using the specified file info
        /// </summary>
        /// <param name="fileInfoProvider">a file info provider</param>
        /// <returns>result of th operation</returns>
        Task<CaboodleExeResult> RunValidationExeAsync(IExeFileInfoProvider fileInfoProvider);
    }
}
