using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
	/// <summary>
	/// Event arguments passed to the Connection.ConnectionOpened event handler.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class ConnectionOpenedEventArgs : EventArgs
	{
		/// <summary>
		/// Constructs a new ConnectionOpenedEventArgs class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ConnectionOpenedEventArgs()
		{
		}
	}
}
