/*
 * Runs one web connectivity check and reports its outcome as log messages that are at worst
 * warnings. ExecuteCheck relays the WebRequestValidation's own events as verbose lines, runs
 * Validate, and hands the result to InterpretResult. InterpretResult keeps Valid as Valid, unless
 * DidFallbackOccur shows that HTTPS was given up for HTTP, and turns every other status into
 * Warning. The validation object and its configuration are both read from the input; if either is
 * missing, the resulting exception is caught and becomes a warning.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;

namespace Epic.Release.Deployment.Package
{
     /// <summary> Executes web connectivity checks and reports status through log messages. </summary>
    public class WebConnectivityCheckExecutor : AutomationObservableBase
    {
        private const string WarningFallBackMessage =
            "Connectivity check succeeded with protocol fallback - HTTPS failed but HTTP succeeded";
        private const string SuccessMessage = "Connectivity check succeeded - URL is reachable";
        private const string VerboseNoFallbackMessage = "Connectivity check succeeded without protocol fallback";
        /// <summary>
        /// Executes the web connectivity check and displays results.
        /// </summary>
        /// <param name="input">The connectivity check input containing URL and environment info.</param>
        public void ExecuteCheck(WebConnectivityCheckInput input)
        {
            // An exception thrown while validating becomes a warning instead of propagating, so a
            // failed check does not stop the caller.
            try
            {
                OnVerbose($"Starting connectivity check for '{input.EnvironmentName}' at URL: {input.Url}");

                // This must happen before Validate so that messages raised during validation are
                // relayed. The validation's warnings and errors are logged only as verbose here,
                // and InterpretResult emits the single user-facing warning.
                SubscribeToValidationEvents(input.WebRequestValidation);
                var validationResult = input.WebRequestValidation.Validate();
                // The raw status is replaced by the interpreted one, which can only be Valid or
                // Warning.
                validationResult = InterpretResult(input.WebRequestValidationConfiguration, validationResult, input.WebRequestValidation, input.Url);

                OnVerbose($"Connectivity check validation result: {validationResult.Status} - {validationResult.Description}");
            }
            catch (Exception ex)
            {
                // Only the exception's message is included; the stack trace is not logged.
                var message = $"Connectivity check encountered an error for '{input.EnvironmentName}' " +
                   $"at URL: {input.Url}. Error: {ex.Message}";
                OnWarning(message);
            }
        }

        /// <summary>
        /// Interprets a validation result into a final warning-only bool result.
        /// </summary>
        /// <param name="webConfig"> The webrequest validation Configuration. </param>
        /// <param name="validationResult"> The result of the WebRequestValidation.</param>
        /// <param name="validation"> The web request validation.</param>
        /// <param name="url"> The URL value, htttps or http . </param>
        /// <returns> the validationResult, failing on warning only. </returns>
        internal ValidationResult InterpretResult(IWebRequestValidationConfiguration webConfig, ValidationResult validationResult, WebRequestValidation validation, Uri url)
        {
            if (validationResult.Status == ValidationStatus.Valid)
            {
                var wasFallingBackEnabled = DidFallbackOccur(webConfig, validation);
                if (wasFallingBackEnabled)
                {
                    OnWarning(WarningFallBackMessage);
                    return new ValidationResult(ValidationStatus.Warning, WarningFallBackMessage);
                }

                OnVerbose(VerboseNoFallbackMessage);
                return new ValidationResult(ValidationStatus.Valid, SuccessMessage);

            }
            // HTTP was also attempted only when fallback is enabled, so the HTTP failure is logged
            // only in that case.
            if (webConfig.FallbackToHttp)
            {
                LogHttpFailed(url);
            }
            var warning = "Connectivity check failed";
            var additionalWarning = webConfig.FallbackToHttp ? "HTTPS and HTTP fallback Failed" : " HTTPS Failed";
            // With fallback on and the description "timeout", this yields "Connectivity check
            // failed: HTTPS and HTTP fallback Failed - timeout". With fallback off, the leading
            // space in the literal produces a double space after the colon.
            var message = warning + ": " + additionalWarning + " - " + validationResult.Description;
            OnWarning(message);
            return new ValidationResult(ValidationStatus.Warning, message);
        }

        internal bool DidFallbackOccur(IWebRequestValidationConfiguration config, WebRequestValidation validation)
        {
            if (!config.FallbackToHttp || validation == null)
            {
                return false;
            }

            // The starting scheme comes from the configuration's RequestUrl, not from input.Url,
            // and the final scheme comes from the validation itself.
            bool attemptedToStartWithHttps = config.RequestUrl.Scheme == Uri.UriSchemeHttps;
            string scheme = validation.GetRequestedUrlScheme();
            return attemptedToStartWithHttps && scheme == Uri.UriSchemeHttp;
        }

        private void SubscribeToValidationEvents(WebRequestValidation validation)
        {
            validation.VerboseLogged += (sender, e) =>
            {
                // A missing message is replaced with a placeholder so the log line is never empty.
                OnVerbose(e.Message?.ToString() ?? "Unknown verbose message");
            };
            validation.WarningLogged += (sender, e) =>
            {
                // The exception's message is preferred when the logged message carries an
                // exception; otherwise the message text is used, and a placeholder if both are
                // absent.
                OnVerbose("Warning: " + (e.Message?.Exception?.Message ?? e.Message?.ToString() ?? "Unknown warning"));
            };
            validation.ErrorLogged += (sender, e) =>
            {
                OnVerbose("Error: " + (e.Message?.Exception?.Message ?? e.Message?.ToString() ?? "Unknown error"));
            };
        }

        private void LogHttpFailed(Uri httpsURL)
        {
            var httpUrl = httpsURL.ToString().Replace("https", "http");
            OnVerbose("Failed to connect to " + httpUrl);
        }
    }
}
