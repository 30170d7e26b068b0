using System;
using System.Linq;

namespace Epic.Release.Threading.Global
{
	/// <summary>
	/// Common part of the named machine-wide synchronizers: validates the input, opens the kernel object under
	/// "Global\" + BaseName, and releases it on Release or Dispose while it is held.
	/// </summary>
	public abstract class GlobalSynchronizerBase<TAccessRule> : IGlobalSynchronizerRoot where TAccessRule : class
	{
		/// <summary>
		/// How long IsAvailable waits for the synchronizer before calling it taken.
		/// </summary>
		protected static readonly TimeSpan TestSynchronizerTimeout = TimeSpan.FromMilliseconds(50);

		private bool _disposed;

		protected GlobalSynchronizerBase(IGlobalSynchronizerInput<TAccessRule> input)
		{
			Input = input ?? throw new ArgumentNullException(nameof(input));

			if (string.IsNullOrWhiteSpace(input.BaseName))
			{
				throw new ArgumentNullException(nameof(input.BaseName));
			}

			if (input.AddAccessRules == null)
			{
				throw new ArgumentNullException(nameof(input.AddAccessRules));
			}

			if (input.AddAccessRules.Any(x => x == null))
			{
				throw new ArgumentNullException(nameof(input.AddAccessRules), "Cannot contain null values");
			}

			if (input.TimeoutMilliseconds < -1)
			{
				throw new ArgumentOutOfRangeException(nameof(input.TimeoutMilliseconds), "Cannot be less than -1.");
			}

			try
			{
				OpenInternal();
			}
			catch (Exception ex)
			{
				throw new OpenSynchronizerException("An error occurred opening synchronization structure \"" + Name + "\".", ex);
			}
		}

		protected IGlobalSynchronizerInput<TAccessRule> Input { get; }

		/// <summary>
		/// True while this instance holds the synchronizer.
		/// </summary>
		protected bool Obtained { get; set; }

		public string Name => "Global\\" + Input.BaseName;

		public int TimeoutMilliseconds => Input.TimeoutMilliseconds;

		/// <summary>
		/// Releases the synchronizer if this instance holds it.
		/// </summary>
		public void Release()
		{
			if (!Obtained)
			{
				return;
			}

			try
			{
				ReleaseInternal();
			}
			catch (Exception ex)
			{
				throw new ReleaseSynchronizerException("Error releasing synchronization structure \"" + Name + "\".", ex);
			}
		}

		protected abstract void OpenInternal();

		protected abstract void ReleaseInternal();

		public virtual void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			_disposed = true;

			if (disposing)
			{
				Release();
			}
		}
	}
}
