/*
 * Serializable holder for the web application and site that the validation set checks.
 */
using System;
using Epic.Release.Administration.Web;

namespace Epic.Release.Caching.Distributed
{
    [Serializable]
    public class KuiperCacheServiceValidationSettings
    {
        public WebApplicationWebsiteModel WebApplication { get; set; }
    }
}
