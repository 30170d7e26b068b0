namespace Epic.CommunityAccess.Distributed.DistributedActions
{
  using Epic.Release.Distributed.Actions.Registration;

  /// <summary>
  /// Register EpicCareLinkSSOProvider Client Model.
  /// </summary>
  /// <seealso cref="Epic.Release.Distributed.Actions.Registration.RegisterClientModel" />
  public class RegisterEpicCareLinkClientModel : RegisterClientModel
  {
    /// <summary>
    /// Gets or sets the path to the Epic Care Link Instance Credentials file.
    /// </summary>
    /// <value>The path to EpicCareLink's Credentials file.</value>
    public string IisInstanceCredentialsFilePath { get; set; }

    /// <summary>
    /// Gets or sets the name of the environment.
    /// </summary>
    /// <value>The name of the environment.</value>
    public string EnvironmentName { get; set; }

    /// <summary>
    /// Gets or sets the name of the Epic Care Link IIS instance.
    /// </summary>
    /// <value>The name of the IIS instance.</value>
    public string IisInstanceName { get; set; }
  }
}
