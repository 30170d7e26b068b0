/*
 * Knowledgebase error raised when a setting cannot be applied to a web application on a site; the
 * message names setting, application, site and file, with code 47201.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed.KnowledgeBase
{
    public class KuiperCacheServiceIisSettingError : KnowledgebaseErrorData
    {
        public KuiperCacheServiceIisSettingError(string settingName, string applicationName, string websiteName, string fileName, IAutomationObservable target) : base(new Exception($"Unable to set setting {settingName} for application {applicationName} on web site {websiteName} in {fileName}"), "47201", "KuiperCacheServiceIisSettingError", ErrorDataType.KnowledgebaseArticle851, target)
        {
        }
    }
}
