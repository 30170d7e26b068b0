/*
 * Builds the validation result from a response deserialized into a ValidationResultBuilder. Build
 * is called while the subscription from SubscribeTo is held, and that subscription is disposed
 * once Build returns or throws.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation.Web
{
    public class JsonWebRequestValidation : JsonWebRequestValidationBase<ValidationResultBuilder>
    {
        public JsonWebRequestValidation(IWebRequestValidationConfiguration configuration) : base(configuration) {}

        protected internal override ValidationResult ConvertResponseObjectToValidationResult()
        {
            using (SubscribeTo(ResponseObject))
            {
                return ResponseObject.Build();
            }
        }
    }
}
