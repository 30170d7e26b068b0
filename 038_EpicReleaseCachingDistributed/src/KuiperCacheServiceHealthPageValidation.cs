/*
 * JSON web request validation for the cache service, reported under the "Health" category. Request
 * behavior comes from the base class.
 */
using Epic.Release.Validation.Web;

namespace Epic.Release.Caching.Distributed
{
    public class KuiperCacheServiceHealthPageValidation : JsonWebRequestValidation
    {
        public KuiperCacheServiceHealthPageValidation(IWebRequestValidationConfiguration configuration) : base(configuration)
        {
        }

        public override string CategoryName => "Health";
    }
}
