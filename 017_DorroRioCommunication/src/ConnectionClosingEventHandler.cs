namespace DorroRio.Communication
{
  /// <summary>
  /// Event handler for [InteractiveClient.ConnectionClosing] events.
  /// </summary>
  public delegate void ConnectionClosingEventHandler(object sender, ConnectionClosingEventArgs e);
}
