using System.Collections.Generic;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Holds details about the success and failure 
    /// </summary>
    public class ApplicationPoolOperationResults
    {
        /// <summary>
        /// The collections are stored as given, without copying. The retry runner puts each pool it
        /// finds into one of the two; pools missing from IIS appear in neither.
        /// </summary>
        protected internal ApplicationPoolOperationResults(IReadOnlyCollection<string> successAppPools, IReadOnlyCollection<string> failedAppPools)
        {
            ApplicationPoolsOperationSuccessful = successAppPools;
            ApplicationPoolsOperationFailed = failedAppPools;
        }
        /// <summary>
        /// A list of the app pools that succeeded in the operation
        /// </summary>
        public IReadOnlyCollection<string> ApplicationPoolsOperationSuccessful { get; }

        /// <summary>
        /// A list of the app pools that failed in the operation
        /// </summary>
        public IReadOnlyCollection<string> ApplicationPoolsOperationFailed { get; }
    }
}
