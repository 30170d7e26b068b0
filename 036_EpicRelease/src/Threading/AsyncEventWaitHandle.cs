using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading
{
	/// <summary>
	/// A manual-reset event to await: once Set, every present and later waiter goes through.
	/// </summary>
	public class AsyncEventWaitHandle
	{
		private readonly TaskCompletionSource<bool> _signal = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

		public void Set() => _signal.TrySetResult(true);

		public Task WaitAsync(CancellationToken token) => WaitAsync(Timeout.InfiniteTimeSpan, token);

		/// <summary>
		/// True when set, false when the timeout passed first; a cancelled token throws OperationCanceledException.
		/// </summary>
		public async Task<bool> WaitAsync(TimeSpan timeout, CancellationToken token)
		{
			if (_signal.Task.IsCompleted)
			{
				return true;
			}

			using (var delayCancellation = CancellationTokenSource.CreateLinkedTokenSource(token))
			{
				Task delay = Task.Delay(timeout, delayCancellation.Token);
				Task finished = await Task.WhenAny(_signal.Task, delay).ConfigureAwait(false);
				delayCancellation.Cancel();
				if (finished == _signal.Task)
				{
					return true;
				}

				token.ThrowIfCancellationRequested();
				return false;
			}
		}
	}
}
