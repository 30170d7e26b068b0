/*
 * Checks that a URL answers with HTTP 200, and serves as the base for subclasses that inspect the
 * response further. Validate runs a chain of steps: it runs the multi-attempt request from the
 * factory inside a subscription, requires a response, requires status OK, and then calls the
 * overridable ValidateWebResponse. The step that fails stores its result in _result and stops the
 * chain, with error or warning severity chosen through StatusMessageContext from
 * TreatRequestFailureAsWarning. The response is disposed and cleared in a finally block, so
 * overrides may read it only during Validate. A localhost host in reported URLs is replaced with
 * the machine name.
 */
namespace Epic.Release.Validation.Web
{
  using System;
  using System.IO;
  using System.Net;
  using System.Text;
  using Automation;
  using Diagnostics;

  public class WebRequestValidation : ValidationBase
  {
    protected const string HealthPageCategoryName = "Health";

    private readonly IMultiAttemptWebRequestFactory _webRequestFactory;
    private ValidationResult _result;

    public WebRequestValidation(IWebRequestValidationConfiguration configuration)
      : this(configuration, GetWebRequestFactory(configuration)) { }

    private static IMultiAttemptWebRequestFactory GetWebRequestFactory(IWebRequestValidationConfiguration configuration)
    {
      return new MultiAttemptWebRequestFactory(configuration);
    }

    internal WebRequestValidation(IWebRequestValidationConfiguration configuration, IMultiAttemptWebRequestFactory webRequestFactory)
    {
      Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
      _webRequestFactory = webRequestFactory ?? throw new ArgumentNullException(nameof(webRequestFactory));
      // Created once, so the severity flag is read at construction time only.
      StatusMessageContext = new ValidationStatusMessageContext(this, Configuration.TreatRequestFailureAsWarning);
    }

    public override string CategoryName => "WebReq";

    public override string ItemName => Configuration.ItemName;

    public IWebRequestValidationConfiguration Configuration { get; }

    protected internal ValidationStatusMessageContext StatusMessageContext { get; }

    /// <summary>
    /// Non-null only during Validate, between a successful request and the finally block that
    /// clears it.
    /// </summary>
    protected internal virtual HttpWebResponse Response { get; private set; }

    protected internal virtual Uri RequestedUrl { get; private set; }

    /// <summary>
    /// Decodes with the response's declared character set when one is given; otherwise the
    /// StreamReader default encoding applies. Encoding.GetEncoding throws for an unrecognized
    /// charset name.
    /// </summary>
    protected internal virtual string ReadResponseBody()
    {
      using (var reader = (string.IsNullOrEmpty(Response.CharacterSet)
        ? new StreamReader(Response.GetResponseStream())
        : new StreamReader(Response.GetResponseStream(), Encoding.GetEncoding(Response.CharacterSet))))
      {
        return reader.ReadToEnd();
      }
    }

    /// <summary>
    /// Overridable source of the host name that replaces localhost in reported URLs.
    /// </summary>
    protected internal virtual string GetExternalHostname()
    {
      return Environment.MachineName;
    }

    public virtual string GetRequestedUrlScheme()
    {
      // Null until a request has completed with a request URI.
      return RequestedUrl?.Scheme;
    }

    public override ValidationResult Validate()
    {
      try
      {
        // The order matters: ResponseReceived must run before IsResponseOK, because IsResponseOK
        // dereferences Response.
        if (MultiAttemptRequestReturned() && ResponseReceived() && IsResponseOK())
        {
          PerformFinalValidation();
        }

        return _result;
      }
      finally
      {
        // Runs even when an override of ValidateWebResponse throws, so the response is never left
        // open.
        DisposeAndNullifyResponseIfNeeded();
      }
    }

    private bool MultiAttemptRequestReturned()
    {
      // Exceptions from building or executing the request are captured here instead of escaping
      // Validate.
      var multiAttemptResult = OperationWrapper.RunOperation(CreateAndRunMultiAttemptWebRequest);

      if (!multiAttemptResult.Succeeded)
      {
        StatusMessageContext.LogErrorOrWarning(
          Knowledgebase.GetWebReqValRequestError(multiAttemptResult.ExceptionThrown, this).Message);

        // No request URI is available after a failure, so the configured URL is reported, with any
        // localhost host rewritten.
        var requestUrl = MakeExternalUri(Configuration.RequestUrl);
        _result = StatusMessageContext.GetErrorOrWarningResult(
          $"An error occurred when executing the web request to {requestUrl}.");

        return false;
      }

      // A null result leaves Response null, which ResponseReceived then reports as a timeout.
      Response = multiAttemptResult.Result?.Response;
      RequestedUrl = MakeExternalUri(multiAttemptResult.Result?.RequestUri);
      return true;
    }

    private Uri MakeExternalUri(Uri localUri)
    {
      if (localUri == null || !localUri.IsAbsoluteUri)
      {
        return localUri;
      }

      if (!string.Equals(localUri.Host, "localhost", StringComparison.OrdinalIgnoreCase))
      {
        return localUri;
      }

      var builder = new UriBuilder(localUri)
      {
        Host = GetExternalHostname()
      };

      return builder.Uri;
    }

    private RequestedHttpWebResponse CreateAndRunMultiAttemptWebRequest()
    {
      var multiAttemptWebRequest = GetMultiAttemptWebRequest();
      // Passes the warning flag to the wrapped request so that its reported failures take the same
      // severity.
      var wrapperOptions = new ConfiguredObservableOptions { ErrorAsWarning = Configuration.TreatRequestFailureAsWarning };
      // The subscription is disposed in finally even when Execute throws.
      var subscription = SubscribeTo(AutomationObservable.ConfigureObservable(multiAttemptWebRequest, wrapperOptions));
      try
      {
        return multiAttemptWebRequest.Execute();
      }
      finally
      {
        subscription?.Dispose();
      }
    }

    private IObservableOperation<RequestedHttpWebResponse> GetMultiAttemptWebRequest()
    {
      return _webRequestFactory.Create();
    }

    private bool ResponseReceived()
    {
      // A null response is treated as a timeout, and the configured URL is reported without
      // rewriting.
      if (Response == null)
      {
        _result = StatusMessageContext.GetErrorOrWarningResult(
          $"The web request to {Configuration.RequestUrl} timed out.");
        return false;
      }

      return true;
    }

    private bool IsResponseOK()
    {
      // Any code other than 200 fails, including other 2xx codes; for example, a 404 gives
      // "returned HTTP 404 (Not Found)."
      if (Response.StatusCode != HttpStatusCode.OK)
      {
        StatusMessageContext.LogErrorOrWarning(Knowledgebase.GetWebReqValStatusNotOK(this).Message);

        _result = StatusMessageContext.GetErrorOrWarningResult(
          $@"The web request to {RequestedUrl} returned HTTP {Response.StatusCode:D} ({Response.StatusDescription}).");
        return false;
      }

      return true;
    }

    private void PerformFinalValidation()
    {
      _result = ValidateWebResponse();
    }

    /// <summary>
    /// Overridable point for subclasses that check the body or headers after status 200 is
    /// confirmed.
    /// </summary>
    protected internal virtual ValidationResult ValidateWebResponse()
    {
      return new ValidationResult(
        ValidationStatus.Valid, $@"The web request to {RequestedUrl} returned HTTP 200 (OK).");
    }

    private void DisposeAndNullifyResponseIfNeeded()
    {
      // Exceptions from Dispose are swallowed so they cannot replace the result being returned;
      // Response is cleared either way.
      try
      {
        Response?.Dispose();
      }
      catch (Exception) { }
      finally
      {
        Response = null;
      }
    }
  }
}
