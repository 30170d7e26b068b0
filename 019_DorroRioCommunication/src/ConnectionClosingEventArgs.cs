using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
	/// <summary>
	/// Event arguments passed to the Connection.ConnectionClosing event handler.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class ConnectionClosingEventArgs : EventArgs
	{
		// Instance members
		private string _reason;

		/// <summary>
		/// Constructs a new ConnectionClosingEventArgs class.
		/// </summary>
		private ConnectionClosingEventArgs()
		{
			// This constructor should never be used.
		}

		/// <summary>
		/// Constructs a new ConnectionClosingEventArgs class with the specified after release reason.
		/// </summary>
		/// <param name="reason">The after release reason.</param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ConnectionClosingEventArgs(string reason)
		{
			// Goes through the private setter rather than the field, so any future validation
			// added to the setter also applies here.
			this.Reason = reason;
		}

		/// <summary>
		/// Gets the after release reason.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string Reason
		{
			get
			{
				return _reason;
			}
			private set
			{
				_reason = value;
			}
		}
	}
}
