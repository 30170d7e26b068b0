namespace DorroRio.Communication;

using System;
using System.ComponentModel;

/// <summary>
/// Event args for the ConnectionClosing event.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Advanced)]
public sealed class ConnectionClosingEventArgs : EventArgs
{
    private string _reason;

    /// <summary>
    /// Kept private so every instance is built with a reason; the public constructor accepts null,
    /// so Reason may still be null.
    /// </summary>
    private ConnectionClosingEventArgs()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="reason">Reason for the close.</param>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ConnectionClosingEventArgs(string reason)
    {
        Reason = reason;
    }

    /// <summary>
    /// Property.
    /// Gets the reason stipulated for the close.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string Reason
    {
        get => _reason;
        private set => _reason = value;
    }
}
