using System;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Error checker for session count.
    /// </summary>
    internal static partial class Knowledgebase        
    {
        /// <summary>
        /// Returns an error with ID and message about an error when getting the session count.
        /// </summary>
        /// <param name="instance">Instance of session count getter, i.e. host name.</param>
        /// <param name="ex">Inner exception.</param>
        /// <param name="target">Getter target.</param>
        /// <returns>Error to be thrown.</returns>
        public static MessageEventArgs<ErrorData> GetHSWebSessionCountError(string instance, Exception ex, HyperspaceWebSessionCountGetter target)
        {
            // ex must be non-null because its Message is read. The type is None, unlike the
            // breaking errors above.
            return KnowledgebaseProviderBase.MakeError(
                new ApplicationException($"Checking the active session count on instance {instance} raised an error: {ex.Message}.", ex),
                "45250",
                "HSWebSessionCountError",
                ErrorDataType.None,
                target);
        }
    }
}
