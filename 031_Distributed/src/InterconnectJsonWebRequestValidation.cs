/*
 * Turns an Interconnect health-check JSON response into a validation result with a status-page
 * link. Overall success alone decides between Valid and Error. On failure, each component flag is
 * logged as verbose or warning to show which part failed.
 */
using System;

using Epic.Release.Administration.Web;
using Epic.EnterpriseServices.Distributed.Activation;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace Epic.EnterpriseServices.Distributed
{
    internal class InterconnectJsonWebRequestValidation :
        JsonWebRequestValidationBase<HealthCheckModel>
    {
        /// <summary>
        /// Used only to pick the scheme and port of the status-page link.
        /// </summary>
        private readonly ILocalWebRequestBindingEvaluator _bindingEvaluator;

        public InterconnectJsonWebRequestValidation(
            IWebRequestValidationConfiguration configuration,
            ILocalWebRequestBindingEvaluator bindingEvaluator)
            :
            base(configuration)
        {
            if (bindingEvaluator == null) throw new ArgumentNullException(nameof(bindingEvaluator));
            this._bindingEvaluator = bindingEvaluator;
        }

        ///<inheritdoc />
        protected override ValidationResult ConvertResponseObjectToValidationResult()
        {
            // Built before the branch so both results carry the link. ItemName is used as the
            // instance name in the page path.
            var healthMessage = HealthHelper.GetUserUrlMessage(
                Configuration.ItemName,
                Configuration.WebsiteName,
                _bindingEvaluator);

            // No per-component messages are logged when the overall check succeeds.
            if (ResponseObject.OverallSuccess)
            {
                return new ValidationResult(
                    ValidationStatus.Valid,
                    $"Health check succeeded. {healthMessage}");
            }

            // The three flags below are logged independently of each other. Even if all three are
            // true, a false OverallSuccess still gives Error.
            if (ResponseObject.ServiceRunning)
            {
                OnVerbose($"The Interconnect service is running.");
            }
            else
            {
                OnWarning($"The Interconnect service is not running.");
            }

            if (ResponseObject.WebServicesOkay)
            {
                OnVerbose($"Incoming web services are functional.");
            }
            else
            {
                OnWarning($"Incoming web services are not functional.");
            }

            if (ResponseObject.QueuesOkay)
            {
                OnVerbose($"Database queues are functional.");
            }
            else
            {
                OnWarning($"Database queues are not functional.");
            }

            return new ValidationResult(
                ValidationStatus.Error,
                $"Health check failed. {healthMessage}");
        }
    }
}
