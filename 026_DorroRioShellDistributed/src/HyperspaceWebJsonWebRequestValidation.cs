/*
 * Turns a health-check response, held in the base class's ResponseObject, into a validation result
 * under the "Health" category. The response's status picks a validation status and a message that
 * names RequestedUrl.
 */
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

using DorroRio.Health.Results.Web;

namespace DorroRio.Shell.Distributed
{
    public class HyperspaceWebJsonWebRequestValidation : JsonWebRequestValidationBase<HealthCheckResultSimple>
    {
        public HyperspaceWebJsonWebRequestValidation(IWebRequestValidationConfiguration configuration)
            : base(configuration)
        {
        }

        /// <summary>
        /// Fixed category label returned for every instance.
        /// </summary>
        public override string CategoryName
        {
            get { return "Health"; }
        }

        /// <summary>
        /// Maps each status to a validation status: Ok and Abandoned give Valid, Warning gives
        /// Warning, and Error and CouldNotResolve give Error. For example, Warning on a URL gives
        /// Warning with "Warnings in Hyperspace Web health check on" plus that URL.
        /// </summary>
        protected override ValidationResult ConvertResponseObjectToValidationResult()
        {
            string message;
            ValidationStatus validationStatus;

            switch (ResponseObject.Status)
            {
            case HealthCheckStatus.Ok:
                validationStatus = ValidationStatus.Valid;
                message =
                    string.Format("Hyperspace Web health check on {0} passed", RequestedUrl);
                break;

            // A partly resolved check still counts as Valid, so callers see it as a pass; only the
            // message tells it apart from Ok.
            case HealthCheckStatus.Abandoned:
                validationStatus = ValidationStatus.Valid;
                message =
                    string.Format(
                        "Hyperspace Web health check on {0} was not fully resolved, but all completed checks passed",
                        RequestedUrl);
                break;

            case HealthCheckStatus.Warning:
                validationStatus = ValidationStatus.Warning;
                message =
                    string.Format("Warnings in Hyperspace Web health check on {0}",
                                  RequestedUrl);
                break;

            case HealthCheckStatus.Error:
                validationStatus = ValidationStatus.Error;
                message =
                    string.Format("Errors in Hyperspace Web health check on {0}",
                                  RequestedUrl);
                break;

            // Shares the Error status with a failed check, so only the message shows that the
            // endpoint could not be reached.
            case HealthCheckStatus.CouldNotResolve:
                validationStatus = ValidationStatus.Error;
                message =
                    string.Format("Could not reach Hyperspace Web health check on {0}",
                                  RequestedUrl);
                break;

            // Any status value not named above is reported as Error rather than passed through.
            default:
                validationStatus = ValidationStatus.Error;
                message =
                    string.Format(
                        "Hyperspace Web health check on {0} returned an unrecognized result",
                        RequestedUrl);
                break;
            }

            return new ValidationResult(validationStatus, message);
        }
    }
}
