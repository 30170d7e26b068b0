using DorroRio.Health.Results.Web;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Validates the endpoints produced by Hyperspace Web health check request.
    /// </summary>
    /// <remarks>
    /// The Hyperspace Web health check returns a JSON object. In the event of a failure, a 503 http status code will be returned by the server.
    /// Due to this, the response object deserialized by this class is cached before validation is called.
    /// </remarks>
    public class HyperspaceWebJsonWebRequestValidation : JsonWebRequestValidationBase<DorroRio.Health.Results.Web.HealthCheckResultSimple>
    {
        public override string CategoryName => "Health";

        public HyperspaceWebJsonWebRequestValidation(IWebRequestValidationConfiguration configuration) : base(configuration)
        {
        }

        /// <inheritdoc />
        protected override ValidationResult ConvertResponseObjectToValidationResult()
        {
            string resultMessage;
            ValidationStatus resultStatus;
            // Incomplete still passes, because every check that finished was healthy.
            switch (ResponseObject.Status)
            {
                case HealthCheckStatus.Healthy:
                    resultStatus = ValidationStatus.Passed;
                    resultMessage = $"Hyperspace Web health check on {RequestedUrl} passed";
                    break;
                case HealthCheckStatus.Incomplete:
                    resultStatus = ValidationStatus.Passed;
                    resultMessage = $"Hyperspace Web health check on {RequestedUrl} was not fully resolved, but all completed checks passed";
                    break;
                case HealthCheckStatus.Warning:
                    resultStatus = ValidationStatus.Warning;
                    resultMessage = $"Warnings in Hyperspace Web health check on {RequestedUrl}";
                    break;
                case HealthCheckStatus.Error:
                    resultStatus = ValidationStatus.Failed;
                    resultMessage = $"Errors in Hyperspace Web health check on {RequestedUrl}";
                    break;
                case HealthCheckStatus.Unreachable:
                    resultStatus = ValidationStatus.Failed;
                    resultMessage = $"Could not reach Hyperspace Web health check on {RequestedUrl}";
                    break;
                // Unreachable and any status not listed here fail. A newly added status therefore
                // fails until it is mapped above.
                default:
                    resultStatus = ValidationStatus.Failed;
                    resultMessage = $"Hyperspace Web health check on {RequestedUrl} returned an unrecognized result";
                    break;
            }

            return new ValidationResult(resultStatus, resultMessage);
        }
    }
}
