namespace DorroRio.Communication
{
  /// <summary>
  /// Event handler for [InteractiveClient.CommandExceptionOccurred] events.
  /// </summary>
  public delegate void CommandExceptionOccurredEventHandler(object sender, CommandExceptionOccurredEventArgs e);
}
