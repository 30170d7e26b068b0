namespace Epic.CommunityAccess.Distributed
{
  using System;
  using Epic.CommunityAccess.WebCorps.Administration.OperationalDatabase;
  using Epic.Release.Management.Distributed;
  using Epic.Release.Distributed.Actions.Registration;
  using Epic.Release.Communication.OperationalDatabase;
  using Epic.Release.Communication.OperationalDatabase.OAuth2;
  using Epic.Release.Validation;
  using Epic.Release.Security;
  using Epic.Release.Data;

  /// <summary>
  /// Class that focuses on the Publish of the IIS Instance and the necessary files to create the SSO 
  /// callback to be used on the Publish definition operations.
  /// </summary>
  /// <seealso cref="Epic.Release.Management.Distributed.PublishDefinitionBase" />
  public class EpicCareLinkPublishDefinition : PublishDefinitionBase
  {
    #region Protected Properties

    /// <summary>
    /// Gets the publish support.
    /// </summary>
    /// <value>
    /// The publish support.
    /// </value>
    protected override ApplicationPublishSupport PublishSupport { get; }

    #endregion //Protected Properties

    public override GetAppRegistrationTokenResponse GetClientRegistrationToken(IOAuth2RegistrationActionInput input)
    {
      try
      {
        // The environment is logged in to as the input's EMP user; SSO data comes back as a
        // status plus message, and the whole object is serialized into the token.
        ParsedSsoKeyResponse ssoData = EpicCareLinkSsoDataProvider.GetSsoData(
            input.EnvironmentId,
            new EnvironmentLoginConnectionData
            {
              Environment = input.Environment,
              UserName = input.EmpUsername,
              Password = input.EmpPassword
            });

        // This JSON is the token the registration provider later parses back into the same type,
        // so both sides must keep the shape of that type in step.
        var registrationToken = JsonSerializationHelper.ConvertToJson(ssoData);

        return new GetAppRegistrationTokenResponse()
        {
          Succeeded = true,
          EnvironmentUnsupported = false,
          RegistrationToken = registrationToken
        };
      }
      catch (Exception ex)
      {
        throw new Exception("Unexpected result while generating SSO Data", ex);
      }
    }
  }
}
