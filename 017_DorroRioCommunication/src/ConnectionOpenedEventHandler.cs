namespace DorroRio.Communication
{
  /// <summary>
  /// Event handler for [InteractiveClient.ConnectionOpened] events.
  /// </summary>
  public delegate void ConnectionOpenedEventHandler(object sender, ConnectionOpenedEventArgs e);
}
