/*
 * Settings for a web request validation. The URL, website name and item name are fixed at
 * construction. The retry and timeout settings default to 3 attempts, a 10-second delay, a
 * 100-second initial timeout and a 600-second maximum timeout, and each setter enforces its range.
 * The Boolean flags all start as false.
 */
namespace Epic.Release.Validation.Web
{
  using System;
  using Diagnostics;

  public class WebRequestValidationConfiguration : IWebRequestValidationConfiguration
  {
    public const int DefaultDelayBetweenAttemptsSeconds = 10;
    public const int DefaultMaximumAttempts = 3;
    public const int DefaultInitialTimeoutSeconds = 100;
    public const int DefaultMaximumTimeoutSeconds = 600;

    private TimeSpan _initialTimeout = TimeSpan.FromSeconds(DefaultInitialTimeoutSeconds);
    private TimeSpan _maximumTimeout = TimeSpan.FromSeconds(DefaultMaximumTimeoutSeconds);
    private TimeSpan _delayBetweenAttempts = TimeSpan.FromSeconds(DefaultDelayBetweenAttemptsSeconds);
    private int _maximumAttempts = DefaultMaximumAttempts;

    public WebRequestValidationConfiguration(Uri requestUrl, string websiteName, string itemName)
    {
      // Null, empty and whitespace-only item names are all rejected with ArgumentNullException.
      if (string.IsNullOrWhiteSpace(itemName))
      {
        throw new ArgumentNullException(nameof(itemName));
      }

      // The URL is required, while websiteName is stored as given and may be null.
      RequestUrl = requestUrl ?? throw new ArgumentNullException(nameof(requestUrl));
      WebsiteName = websiteName;
      ItemName = itemName;
      StatusOnly = false;
    }

    public Uri RequestUrl { get; }
    public string WebsiteName { get; }
    public string ItemName { get; }
    public bool IgnoreCertificateValidationErrors { get; set; }
    public bool TreatRequestFailureAsWarning { get; set; }

    public TimeSpan InitialTimeout
    {
      get
      {
        return _initialTimeout;
      }

      set
      {
        // Zero and negative values throw, for example TimeSpan.Zero; the previous value is kept.
        if (value <= TimeSpan.Zero)
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "The initial timeout must be positive.");
        }

        _initialTimeout = value;
      }
    }

    public TimeSpan MaximumTimeout
    {
      get
      {
        return _maximumTimeout;
      }

      set
      {
        // Must be strictly positive, like the initial timeout.
        if (value <= TimeSpan.Zero)
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "The maximum timeout must be positive.");
        }

        _maximumTimeout = value;
      }
    }

    public TimeSpan DelayBetweenAttempts
    {
      get
      {
        return _delayBetweenAttempts;
      }

      set
      {
        // Zero is allowed, unlike the timeouts, so attempts may follow each other with no pause.
        if (value < TimeSpan.Zero)
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "The delay between attempts must be nonnegative.");
        }

        _delayBetweenAttempts = value;
      }
    }

    public int MaximumAttempts
    {
      get
      {
        return _maximumAttempts;
      }

      set
      {
        // Values below 1 throw, so at least one attempt is always configured.
        if (value < 1)
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "The maximum attempts must be positive.");
        }

        _maximumAttempts = value;
      }
    }

    public bool StatusOnly { get; set; }
    public bool FallbackToHttp { get; set; }
  }
}
