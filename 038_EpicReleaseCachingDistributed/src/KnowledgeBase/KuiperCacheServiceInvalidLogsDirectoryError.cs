/*
 * Knowledgebase error reporting that the logs location lies inside the web application's physical
 * path, carrying code 47203 and knowledgebase article 852.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed.KnowledgeBase
{
    public class KuiperCacheServiceInvalidLogsDirectoryError : KnowledgebaseErrorData
    {
        public KuiperCacheServiceInvalidLogsDirectoryError(IAutomationObservable target) : base(new Exception($"Logs location cannot be within the web application physical path."), "47203", "KuiperCacheServiceInstallInvalidLogsDirectoryError", ErrorDataType.KnowledgebaseArticle852, target)
        {
        }
    }
}
