/*
 * Builds the ErrorData records reported while retrieving Single Sign-on credentials. Each method
 * wraps an ApplicationException, whose text names the environment, the instance or an error
 * message, together with a fixed code, a name and an ErrorDataType, and passes null as the last
 * argument to KnowledgebaseProviderBase.CreateErrorData.
 */
namespace Epic.CommunityAccess.Distributed
{
  using System;
  using Epic.Release.Diagnostics;

  internal static class Knowledgebase
  {
    #region Error Codes - #32000 - #32050

    /// <summary>
    /// Codes 32012 to 32015 sit inside the range given in the region title, so a new entry should
    /// take an unused number from that range.
    /// </summary>
    internal static ErrorData GetFailedToConnectToEnvironment(string environmentName, string instanceName)
      => KnowledgebaseProviderBase.CreateErrorData(
        new ApplicationException($"Could not connect to {environmentName} for \"{instanceName}\": Make sure {environmentName} is running."),
        "32012",
        "ConnectionFailedToEnvironment",
        ErrorDataType.FailedToConnect,
        null);

    /// <summary>
    /// Typed as Unsupported, unlike the FailedToConnect type of the entry above.
    /// </summary>
    internal static ErrorData GetFailedToFindEcfEndpoint(string environmentName, string instanceName)
      => KnowledgebaseProviderBase.CreateErrorData(
        new ApplicationException($"Could not find Single Sign-on (SSO) credentials on {environmentName} for \"{instanceName}\": Make sure {environmentName} is at least on November 2020."),
        "32013",
        "CannotFindEndpointOnEnvironment",
        ErrorDataType.Unsupported,
        null);

    /// <summary>
    /// errorMessage goes into the text as given. A null value leaves that spot empty, because
    /// interpolation writes null as an empty string.
    /// </summary>
    internal static ErrorData GetEnvironmentExecutionError(string environmentName, string instanceName, string errorMessage)
      => KnowledgebaseProviderBase.CreateErrorData(
        new ApplicationException($"Failed to retrieve Single Sign-on (SSO) credentials on {environmentName} for \"{instanceName}\" with error: {errorMessage}"),
        "32014",
        "EnvironmentExecutionError",
        ErrorDataType.EnvironmentExecutionError,
        null);

    /// <summary>
    /// Shared fallback for a missing token, a failed parse and any caught exception. Only the
    /// message text differs between these callers.
    /// </summary>
    internal static ErrorData GetUnexpectedError(string errorMessage)
      => KnowledgebaseProviderBase.CreateErrorData(
        new ApplicationException($"An unexpected error occurred while retrieving Single Sign-on (SSO) credentials: {errorMessage}"),
        "32015",
        "EpicCareLinkUnexpectedError",
        ErrorDataType.ClientOperationError,
        null);

    #endregion Error Codes - #32000 - #32050
  }
}
