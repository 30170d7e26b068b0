namespace DorroRio.Communication
{
  /// <summary>
  /// Event handler for [InteractiveClient.AsyncExecuteCompleted] events.
  /// </summary>
  public delegate void AsyncExecuteCompletedHandler(object sender, AsyncExecuteCompletedEventArgs e);
}
