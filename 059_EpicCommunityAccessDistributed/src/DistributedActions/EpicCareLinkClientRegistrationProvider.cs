namespace Epic.CommunityAccess.Distributed.DistributedActions
{
  using System;
  using System.Threading.Tasks;
  using Epic.CommunityAccess.Distributed.DistributedActions;
  using Epic.CommunityAccess.WebCorps.Administration;
  using Epic.CommunityAccess.WebCorps.Administration.OperationalDatabase;
  using Epic.Release.Data;
  using Epic.Release.Diagnostics;
  using Epic.Release.Distributed.Actions.Registration;
  using Epic.Release.IO;

  /// <summary>
  /// Client Registration Provider for Epic Care Link Client Registration.
  /// </summary>
  /// <seealso cref="Epic.Release.Distributed.Actions.Registration.IRegisterClientApplicationProvider" />
  public class EpicCareLinkClientRegistrationProvider : AutomationObservableBase, IRegisterClientApplicationProvider
  {
    private readonly RegisterEpicCareLinkClientModel _model;

    /// <summary>
    /// Initializes a new instance of the <see cref="EpicCareLinkClientRegistrationProvider" /> class.
    /// </summary>
    /// <param name="model">Registration Model.</param>
    public EpicCareLinkClientRegistrationProvider(RegisterEpicCareLinkClientModel model)
    {
      _model = model ?? throw new ArgumentNullException(nameof(model));
    }

    /// <summary>
    /// Gets a value indicating whether [supports tokenless registration].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [supports tokenless registration]; otherwise, <c>false</c>.
    /// </value>
    public bool SupportsTokenlessRegistration => false;

    /// <summary>
    /// Gets the unexpected error message.
    /// </summary>
    /// <param name="innerException">The inner exception.</param>
    /// <param name="target">The target.</param>
    /// <returns>
    /// The error data for the unexpected error.
    /// </returns>
    public ErrorData GetUnexpectedErrorMessage(Exception innerException, object target)
      => Knowledgebase.GetUnexpectedError(innerException.Message);

    /// <summary>
    /// Determines whether [should registration token be retrieved].
    /// </summary>
    /// <param name="loggingMessage">The logging message.</param>
    /// <returns>
    /// True all the time.
    /// </returns>
    public bool ShouldRegistrationTokenBeRetrieved(out string loggingMessage)
    {
      loggingMessage = string.Empty;
      return true;
    }

    /// <summary>
    /// Attempts to register client with token asynchronous.
    /// </summary>
    /// <param name="registrationToken">The registration token to use for registering this client.</param>
    /// <returns>
    /// Returns RegistrationOk if registration succeeds or RegistrationFailedNoRetry otherwise.
    /// </returns>
    public async Task<RegistrationResult> TryRegisterClientWithTokenAsync(string registrationToken)
    {
      RegistrationResult result = RegistrationResult.RegistrationFailedNoRetry;

      // An empty token means the token step gave nothing back, so there is nothing to parse.
      if (string.IsNullOrEmpty(registrationToken))
      {
        this.OnError(Knowledgebase.GetUnexpectedError("Failed to get a response from the Kuiper server"));
        return result;
      }

      try
      {
        var response = JsonSerializationHelper.ConvertFromJson<ParsedSsoKeyResponse>(registrationToken);

        // None is treated the same as a failed parse: the token was read but never reached a final
        // status.
        if (response == null || response.Status == ECLinkStatus.None)
        {
          this.OnError(Knowledgebase.GetUnexpectedError("Failed to deserialize response"));
          return result;
        }

        // A status that none of the cases handle leaves the result as RegistrationFailedNoRetry without
        // raising an error.
        switch (response.Status)
        {
          case ECLinkStatus.Error:
            // On an environment execution error, the message field carries the environment's error
            // text; on success, the same field carries the credentials.
            this.OnError(Knowledgebase.GetEnvironmentExecutionError(_model.EnvironmentName, _model.IisInstanceName, response.Message));
            break;
          case ECLinkStatus.EnvironmentConnectionFailed:
            this.OnError(Knowledgebase.GetFailedToConnectToEnvironment(_model.EnvironmentName, _model.IisInstanceName));
            break;
          case ECLinkStatus.CommandNotFound:
            this.OnError(Knowledgebase.GetFailedToFindEcfEndpoint(_model.EnvironmentName, _model.IisInstanceName));
            break;
          case ECLinkStatus.Success:
            result = RegistrationResult.RegistrationOk;
            break;
        }

        // The file is written only on success, so a failed lookup never overwrites existing
        // credentials.
        if (result == RegistrationResult.RegistrationOk)
        {
          this.OnVerbose($"Deploying SSO credentials to {_model.IisInstanceName}");
          // The credentials text is written as is to the model's path, and any write failure is
          // caught below as an unexpected error.
          await this.WriteAllTextAsyncAction(response.Message, _model.IisInstanceCredentialsFilePath);
        }
      }
      catch (Exception ex)
      {
        // The full exception goes to debug output, while the error result shows only its message.
        this.OnDebug(ex.ToString());
        this.OnError(Knowledgebase.GetUnexpectedError(ex.Message));
        return RegistrationResult.RegistrationFailedNoRetry;
      }

      return result;
    }

    /// <summary>
    /// Attempts to register client without token asynchronous.
    /// </summary>
    /// <returns>returns RegistrationFailedNoRetry.</returns>
    public Task<RegistrationResult> TryRegisterClientWithoutTokenAsync()
    {
      this.OnDebug(new NotImplementedException(nameof(this.TryRegisterClientWithoutTokenAsync)).Message);
      this.OnError(Knowledgebase.GetUnexpectedError("Failed to deploy SSO credentials without a token."));
      // This task is created but never started, so awaiting it does not complete; the error has
      // already been reported before it returns.
      return new Task<RegistrationResult>(() => RegistrationResult.RegistrationFailedNoRetry);
    }

    /// <summary>
    /// Exposed public action to allow mocking of the static
    /// <see cref="FileSystemOperations.WriteAllTextAsyncWithoutBOM(string, string, System.Text.Encoding)"/> call and
    /// the ability to access this method.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="filePath">The file path.</param>
    /// <returns>Task.</returns>
    protected internal virtual async Task WriteAllTextAsyncAction(string message, string filePath) 
        => await FileSystemOperations.WriteAllTextAsyncWithoutBOM(message, filePath);
  }
}
