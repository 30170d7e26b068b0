/*
 * Static helpers that build error message arguments from Knowledgebase entries for a missing
 * website or a missing application pool.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class IisApplicationHelper
    {
        public static MessageEventArgs<ErrorData> GetIisWebSiteNotFoundError(string websiteName, IAutomationObservable target)
        {
            return Knowledgebase.GetIisWebSiteNotFound(websiteName, target);
        }

        public static MessageEventArgs<ErrorData> GetIisAppPoolNotFoundForAppError(string websiteName, string applicationPath, IAutomationObservable target)
        {
            // The pool error is wrapped in MessageEventArgs here, while the website error is
            // returned just as Knowledgebase builds it.
            return new MessageEventArgs<ErrorData>(
                Knowledgebase.GetFailedToFindAppPool(websiteName, applicationPath, target));
        }
    }
}
