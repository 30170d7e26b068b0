/*
 * Resolves a target file path, either from a locator evaluation optionally joined with a relative
 * FilePath or directly from FilePath, then retrieves an access token asynchronously and hands it
 * with that path to the file writer. The locator, retriever and writer are each subscribed to only
 * while they run.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Distributed.OAuth2;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.OpenTelemetry;
using Epic.Release.Distributed.ActionData.Locators;

namespace Epic.Release.Monitoring.Distributed
{
  internal sealed class CreateAccessTokenFileAction : AsyncObservableOperationBase
  {
    private readonly CreateAccessTokenFileActionData _configuration;
    private readonly IAccessTokenRetriever _tokenRetriever;
    private readonly IAccessTokenFileWriter _tokenWriter;
    
    public CreateAccessTokenFileAction(
      CreateAccessTokenFileActionData configuration, 
      IAccessTokenRetriever tokenRetriever,
      IAccessTokenFileWriter tokenWriter)
    {
      if (configuration == null) { throw new ArgumentNullException(nameof(configuration)); }
      if (String.IsNullOrEmpty(configuration.FilePath) && configuration.LocatorData == null)
        { throw new ArgumentException("Either FilePath or LocatorData must be provided in the configuration.", nameof(configuration)); }
      // Path.Combine drops the located path when its second argument is rooted, so a rooted
      // FilePath would override it; a null FilePath counts as not rooted and passes.
      if (Path.IsPathRooted(configuration.FilePath) && configuration.LocatorData != null)
        { throw new ArgumentException("FilePath must be a relative path when LocatorData is provided.", nameof(configuration)); }

      _configuration = configuration;
      _tokenRetriever = tokenRetriever ?? throw new ArgumentNullException(nameof(tokenRetriever));
      _tokenWriter = tokenWriter ?? throw new ArgumentNullException(nameof(tokenWriter));
    }

    public override async Task ExecuteAsync()
    {
      string tokenFilePath;
      if (_configuration.LocatorData != null)
      {
        var locatorEvaluator = new LocatorEvaluator(_configuration.LocatorData);
        using (SubscribeTo(locatorEvaluator))
        {
          tokenFilePath = locatorEvaluator.Execute();
        }

        // Example: the locator returns "/var/run/app" and FilePath is "token.txt", giving
        // "/var/run/app/token.txt"; with an empty FilePath the located path is used as is.
        if (!String.IsNullOrEmpty(_configuration.FilePath))
        {
          tokenFilePath = Path.Combine(tokenFilePath, _configuration.FilePath);
        }
      }
      else
      {
        tokenFilePath = _configuration.FilePath;
      }

      // Both subscriptions stay open across the await and end after the write.
      using (SubscribeTo(_tokenRetriever))
      using (SubscribeTo(_tokenWriter))
      {
        var token = await _tokenRetriever.GetTokenAsync();
        _tokenWriter.WriteTokenToFile(token, tokenFilePath);
      }
    }
  }
}
