namespace Epic.CommunityAccess.Distributed.DistributedActions
{
  using Epic.Release.Diagnostics;
  using Epic.Release.Distributed.Actions.Registration;

  /// <summary>
  /// Class RegisterEpicCareLinkClientFactory.
  /// </summary>
  public class RegisterEpicCareLinkClientFactory : ObservableOperationFactoryBase<RegisterEpicCareLinkClientModel>
  {
    /// <summary>
    /// Creates the with the specified data.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <returns>An observable operation object.</returns>
    protected override IObservableOperation Create(RegisterEpicCareLinkClientModel configuration)
      => new RegisterClient(configuration, new EpicCareLinkClientRegistrationProvider(configuration));
  }
}
