using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
	/// <summary>
	/// Event arguments passed to the <see cref="Connection.ConnectionClosed"/> event handler.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class ConnectionClosedEventArgs : EventArgs
	{
		/// <summary>
		/// Constructs a new ConnectionClosedEventArgs class.
		/// </summary>
		private ConnectionClosedEventArgs()
		{
			// This constructor should never be used.
		}

		/// <summary>
		/// Constructs a new ConnectionClosedEventArgs class with the specified after release reason.
		/// </summary>
		/// <param name="reason">The after release reason.</param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ConnectionClosedEventArgs(string reason)
		{
			// The reason is stored as given, with no null or empty check, so handlers must allow
			// for a null reason.
			this.Reason = reason;
		}

		/// <summary>
		/// Gets the after release reason.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string Reason { get; private set; }
	}
}
