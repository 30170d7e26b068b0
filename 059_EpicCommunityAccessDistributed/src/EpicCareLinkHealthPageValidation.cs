namespace Epic.CommunityAccess.Distributed
{
  using System;
  using Epic.Release.Diagnostics;
  using Epic.Release.Validation;
  using Epic.Release.Validation.Web;

  /// <summary>
  /// Validation for the new EpicCareLink orchestration page. If the page returns OK then EpicCareLink is running correctly. If the page returns ER, then there was an error.
  /// </summary>
  internal class EpicCareLinkHealthPageValidation : WebRequestValidation
  {
    /// <summary>
    /// Requests always go to the local host, so this checks the instance on the server that runs
    /// the validation, not through a load balancer or public name.
    /// </summary>
    private const string Hostname = "localhost";
    private const string HealthUriPath = "/common/healthcheck.asp";
    private const string SuccessBody = "OK-ECL";
    private const string ErrorBody = "ER-ECL";
    /// <summary>
    /// Bodies up to this many characters are quoted in the failure message; longer ones are left
    /// out so a full error page does not flood the result.
    /// </summary>
    private const int MaxResponseLength = 20;

    private static readonly string Protocol = Uri.UriSchemeHttps;

    /// <summary>
    /// Initializes a new instance of the <see cref="EpicCareLinkHealthPageValidation" /> class.
    /// </summary>
    /// <param name="webApplicationName">Name of the web application</param>
    /// <param name="websiteName">Name of the website</param>
    public EpicCareLinkHealthPageValidation(string webApplicationName, string websiteName)
      : base(BuildWebRequestConfiguration(webApplicationName, websiteName))
    {
    }

    /// <summary>
    /// Gets the validation category.
    /// </summary>
    /// <value>
    /// The validation category.
    /// </value>
    public override string CategoryName
    {
      get { return "Health"; }
    }

    /// <summary>
    /// Validates the web response.
    /// </summary>
    /// <returns>Validation result</returns>
    protected override ValidationResult ValidateWebResponse()
    {
      string body = this.ReadResponseBody();
      // The match is exact and case-sensitive, so a body with trailing whitespace or a newline
      // after "OK-ECL" falls to the default branch and fails.
      switch (body)
      {
        case SuccessBody:
          return new ValidationResult(ValidationStatus.Valid, string.Format("Successful health page at {0}", this.RequestedUrl));
        case ErrorBody:
          return new ValidationResult(ValidationStatus.Error, string.Format("Error response from health page at {0}", this.RequestedUrl));
        default:
          // With the limit at 20, a 6-character body such as "ER-XYZ" is quoted, while a
          // 500-character HTML page only reports the URL.
          string message = body.Length <= MaxResponseLength
            ? string.Format("Unexpected response \"{0}\" from health page at {1}", body, this.RequestedUrl)
            : string.Format("Unexpected response from health page at {0}", this.RequestedUrl);
          return new ValidationResult(ValidationStatus.Error, message);
      }
    }

    /// <summary>
    /// Builds the web request configuration.
    /// </summary>
    /// <param name="webApplicationName">Name of the web application.</param>
    /// <param name="websiteName">Name of the website.</param>
    /// <returns>Web request validation configuration.</returns>
    private static IWebRequestValidationConfiguration BuildWebRequestConfiguration(string webApplicationName, string websiteName)
    {
      return new WebRequestValidationConfiguration(
        BuildRequestUri(webApplicationName),
        websiteName,
        WebValidationHelper.GetValidationItemName(websiteName, webApplicationName))
        {
          IgnoreCertificateValidationErrors = true
        };
    }

    /// <summary>
    /// Builds the request URI.
    /// </summary>
    /// <param name="webApplicationName">Name of the web application.</param>
    /// <returns>Request URI.</returns>
    private static Uri BuildRequestUri(string webApplicationName)
    {
      var url = new UriBuilder(Protocol, Hostname)
      {
        Path = webApplicationName + HealthUriPath
      };

      return url.Uri;
    }
  }
}
