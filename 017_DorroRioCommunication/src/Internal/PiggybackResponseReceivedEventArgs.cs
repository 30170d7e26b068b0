/*
 * Event data carrying one response string. Only the one-argument constructor sets it; the empty
 * constructor leaves Response null.
 */
using System;

namespace DorroRio.Communication.Internal
{
  public class PiggybackResponseReceivedEventArgs : EventArgs
  {
    public PiggybackResponseReceivedEventArgs()
    {
    }

    public PiggybackResponseReceivedEventArgs(string response)
    {
      this.Response = response;
    }



    public string Response { get; private set; }
  }
}
