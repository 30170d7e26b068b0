using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading
{
	/// <summary>
	/// An auto-reset event to await: each Set lets one waiter through (at most one signal is kept), so it also
	/// serves as an async lock (CreateAvailable, WaitAsync to enter, Set or Release to leave).
	/// </summary>
	public sealed class AsyncResetEventWaitHandle : IDisposable
	{
		private readonly SemaphoreSlim _semaphore;

		private AsyncResetEventWaitHandle(bool signalled)
		{
			_semaphore = new SemaphoreSlim(signalled ? 1 : 0, 1);
		}

		/// <summary>
		/// Signalled: the first waiter goes through at once.
		/// </summary>
		public static AsyncResetEventWaitHandle CreateAvailable() => new AsyncResetEventWaitHandle(true);

		/// <summary>
		/// Not signalled: waiters wait for the first Set.
		/// </summary>
		public static AsyncResetEventWaitHandle CreateWaiting() => new AsyncResetEventWaitHandle(false);

		public void Set()
		{
			lock (_semaphore)
			{
				if (_semaphore.CurrentCount == 0)
				{
					_semaphore.Release();
				}
			}
		}

		public void Release() => Set();

		public Task WaitAsync(CancellationToken token) => _semaphore.WaitAsync(token);

		public Task<bool> WaitAsync(TimeSpan timeout, CancellationToken token) => _semaphore.WaitAsync(timeout, token);

		public void Dispose() => _semaphore.Dispose();
	}
}
