namespace DorroRio.Communication;

using System;

/// <summary>
/// On a piggy-backed communication, this carries the response from the call up the call chain.
/// </summary>
public class PiggybackResponseReceivedEventArgs : EventArgs
{
    /// <summary>
    /// Default constructor.
    /// </summary>
    public PiggybackResponseReceivedEventArgs()
    {
    }

    /// <summary>
    /// Receives the response string from a call and packages it up.
    /// </summary>
    /// <param name="response">The response string from the call.</param>
    public PiggybackResponseReceivedEventArgs(string response)
    {
        // The parameterless constructor leaves Response null, not empty, so handlers must allow
        // for both.
        Response = response;
    }

    /// <summary>
    /// The string containing the response from the call; this may be an empty string.
    /// </summary>
    public string Response { get; private set; }
}
