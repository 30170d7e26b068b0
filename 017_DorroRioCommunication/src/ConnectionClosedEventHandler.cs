namespace DorroRio.Communication
{
  /// <summary>
  /// Event handler for [InteractiveClient.ConnectionClosed] events.
  /// </summary>
  public delegate void ConnectionClosedEventHandler(object sender, ConnectionClosedEventArgs e);
}
