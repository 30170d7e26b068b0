namespace DorroRio.Communication;

using System;
using System.ComponentModel;

/// <summary>
/// Event args for the ConnectionClosed event.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Advanced)]
public sealed class ConnectionClosedEventArgs : EventArgs
{
    /// <summary>
    /// Private so a reason must always be supplied; the public constructor accepts null, so Reason
    /// may still be null.
    /// </summary>
    private ConnectionClosedEventArgs()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="reason">The reason for the close.</param>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ConnectionClosedEventArgs(string reason)
    {
        Reason = reason;
    }

    /// <summary>
    /// Property.
    /// Gets the reason stipulated for the close.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string Reason { get; private set; }
}
