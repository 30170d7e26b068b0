/*
 * Knowledgebase error for a website lacking the HTTPS binding that the cache service requires; it
 * carries code 47202 and points to knowledgebase article 852.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Caching.Distributed.KnowledgeBase
{
    public class KuiperCacheServiceIisSettingNoTlsBindingError : KnowledgebaseErrorData
    {
        public KuiperCacheServiceIisSettingNoTlsBindingError(string website, IAutomationObservable target) : base(new Exception($"HTTPS binding is needed for Kuiper Cache Service but website {website} does not have this binding."), "47202", "KuiperCacheServiceIisSettingNoTlsBindingError", ErrorDataType.KnowledgebaseArticle852, target)
        {
        }
    }
}
