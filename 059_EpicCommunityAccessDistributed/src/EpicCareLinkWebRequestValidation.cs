namespace Epic.CommunityAccess.Distributed
{
  using System;
  using Epic.Release.Diagnostics;
  using Epic.Release.Validation;
  using Epic.Release.Validation.Web;

  /// <summary>
  /// Class EpicCareLinkWebRequestValidation.
  /// </summary>
  public class EpicCareLinkWebRequestValidation : WebRequestValidation
  {
    private const string LoginURI = "/common/epic_check.asp";
    private const string Hostname = "localhost";

    /// <summary>
    /// Initializes a new instance of the <see cref="EpicCareLinkWebRequestValidation" /> class.
    /// </summary>
    /// <param name="httpFallback">Ignore the fact that the main URL is an https URL and fall back to http on failure.</param>
    /// <param name="webApplicationName">Name of the web application.</param>
    /// <param name="websiteName">Name of the website.</param>
    public EpicCareLinkWebRequestValidation(
      bool httpFallback,
      string webApplicationName,
      string websiteName) : base(GetConfiguration(httpFallback, webApplicationName, websiteName))
    {
    }

    /// <summary>
    /// Validates the web response.
    /// </summary>
    /// <returns>Validation result base on redirects.</returns>
    protected override ValidationResult ValidateWebResponse()
    {
      // A redirect to a page ending in "Err.asp" means the portal failed while serving the login
      // check; any other final address, redirected or not, passes.
      if (this.Response.ResponseUri.AbsolutePath.EndsWith("Err.asp"))
      {
        // The status context decides whether this becomes an error or a warning.
        return this.StatusMessageContext.GetErrorOrWarningResult(
          string.Format("Hit error page when checking login page at {0}", this.RequestedUrl));
      }

      return new ValidationResult(
        ValidationStatus.Valid,
        string.Format("Successfully navigated to login page at {0}", this.RequestedUrl));
    }

    /// <summary>
    /// Gets the configuration.
    /// </summary>
    /// <param name="httpFallback">Ignore the fact that the main URL is an https URL and fall back to http on failure.</param>
    /// <param name="webApplicationName">Name of the web application.</param>
    /// <param name="websiteName">Name of the website.</param>
    /// <returns>The configuration for the request.</returns>
    private static IWebRequestValidationConfiguration GetConfiguration(bool httpFallback, string webApplicationName, string websiteName)
    {
      // The scheme starts as https even when fallback is allowed; http is only tried when the
      // https request fails.
      var url = new UriBuilder(Uri.UriSchemeHttps, Hostname)
      {
        Path = webApplicationName + LoginURI
      }.Uri;

      return new WebRequestValidationConfiguration(url, websiteName, WebValidationHelper.GetValidationItemName(websiteName, webApplicationName))
        {
          FallbackToHttp = httpFallback,
          IgnoreCertificateValidationErrors = true,
          StatusOnly = true,
        };
    }
  }
}
