/*
 * Wraps an exception for an event, together with a reason text, a fatality flag derived from the
 * exception type, the Command, a CommunicationName, and a Handled flag that handlers may set.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class CommandExceptionOccurredEventArgs : EventArgs
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CommandExceptionOccurredEventArgs(Exception ex) : this(ex, string.Empty)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CommandExceptionOccurredEventArgs(Exception ex, string reason)
		{
			this.Exception = ex;
			this.Reason = reason;
			// Only EcfCommandException, EcfSerializerException and types derived from them count
			// as non-fatal; any other exception, including a null ex, is fatal.
			if (ex is EcfCommandException)
			{
				this.IsFatal = false;
			}
			else if (ex is EcfSerializerException)
			{
				this.IsFatal = false;
			}
			else
				this.IsFatal = true;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Exception Exception { get; private set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Command Command { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string CommunicationName { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool IsFatal { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool Handled { get; set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string Reason { get; private set; }
	}
}
