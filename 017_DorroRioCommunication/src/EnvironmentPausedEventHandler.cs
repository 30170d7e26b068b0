namespace DorroRio.Communication
{
  /// <summary>
  /// Event handler for <see cref="InteractiveClient" /> EnvironmentPaused events.
  /// </summary>
  public delegate void EnvironmentPausedEventHandler(object sender, EnvironmentPausedEventArgs e);
}
