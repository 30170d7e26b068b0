/*
 * Delegate type for handlers that receive the response-string event data.
 */
namespace DorroRio.Communication.Internal
{
  public delegate void PiggybackResponseReceivedEventHandler(object sender, PiggybackResponseReceivedEventArgs e);
}
