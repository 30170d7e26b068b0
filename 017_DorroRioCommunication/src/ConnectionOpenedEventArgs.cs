namespace DorroRio.Communication;

using System;
using System.ComponentModel;

/// <summary>
/// Event args for the ConnectionOpened event.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Advanced)]
public sealed class ConnectionOpenedEventArgs : EventArgs
{
    /// <summary>
    /// Constructor.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ConnectionOpenedEventArgs()
    {
    }
}
