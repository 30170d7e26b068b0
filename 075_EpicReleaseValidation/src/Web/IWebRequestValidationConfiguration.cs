using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation.Web
{
    /// <summary>
    /// Retry behaviour for repeated requests comes from the inherited multi-attempt settings; the
    /// values here describe each request and how it is judged.
    /// </summary>
    public interface IWebRequestValidationConfiguration : IMultiAttemptOperationConfiguration
    {
        /// <summary>
        /// URL that will be used for this validation; this value will not change across validation attempts if this validation has more than
        /// one attempt
        /// </summary>
        Uri RequestUrl { get; }

        /// <summary>
        /// Name of the website being validated
        /// </summary>
        String WebsiteName { get; }

        /// <summary>
        /// Name of the item being validated
        /// </summary>
        String ItemName { get; }

        /// <summary>
        /// By default, will cause the request to fail if certificate validation errors are encountered; if this is true, will
        /// allow requests through even on certificate validation errors (at your own risk!)
        /// </summary>
        Boolean IgnoreCertificateValidationErrors { get; }

        /// <summary>
        /// If true, will treat a failure of this validation as a warning rather than causing the whole operation to fail
        /// </summary>
        Boolean TreatRequestFailureAsWarning { get; }

        /// <summary>
        /// The amount of time to allow the request to take on the initial attempt of this validation
        /// </summary>
        TimeSpan InitialTimeout { get; }

        /// <summary>
        /// Maximum amount of time that can be allowed for any attempt of this validation
        /// </summary>
        TimeSpan MaximumTimeout { get; }

        /// <summary>
        /// If true, will only check the status code of the response
        /// </summary>
        Boolean StatusOnly { get; }

        /// <summary>
        /// If true, will fall back to the HTTP protocol when the specified protocol fails
        /// </summary>
        Boolean FallbackToHttp { get; }
    }
}
