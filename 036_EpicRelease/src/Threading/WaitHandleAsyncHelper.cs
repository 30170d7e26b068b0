/*
 * Awaitable waits on a WaitHandle. The private core checks the handle without blocking, then
 * registers a thread-pool wait that completes a TaskCompletionSource with true when the handle is
 * signalled or false on timeout. Public overloads turn milliseconds into a TimeSpan, where -1
 * means infinite, and can race the wait against a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading
{
	public static class WaitHandleAsyncHelper
	{
		public static Task<bool> WaitAsync(this WaitHandle handle, CancellationToken token) => WaitAsync(handle, Timeout.InfiniteTimeSpan, token);
		
		public static Task<bool> WaitAsync(this WaitHandle handle, int timeoutMilliseconds, CancellationToken token) => WaitAsync(handle, TimeSpan.FromMilliseconds(timeoutMilliseconds), token);
		
		public static async Task<bool> WaitAsync(this WaitHandle handle, TimeSpan timeout, CancellationToken token)
		{
			using var subTokenSource = CancellationTokenSource.CreateLinkedTokenSource(token);
			var subToken = subTokenSource.Token;

			var handleTask = WaitAsync(handle, timeout, out var registration);
			// This delay never elapses on its own; it completes only when the linked token is
			// cancelled, so it acts as the cancellation signal.
			var timeoutToken = Task.Delay(Timeout.InfiniteTimeSpan, subToken);
			var firstCompleted = await Task.WhenAny(handleTask, timeoutToken);
			// On caller cancellation the pool registration is removed so its callback no longer
			// fires, and the next line throws OperationCanceledException.
			if (subToken.IsCancellationRequested) registration?.Unregister(null);
			subToken.ThrowIfCancellationRequested();
			// Reached only when the handle task won; cancelling the linked source ends the pending
			// delay task.
			subTokenSource.Cancel();
			await firstCompleted;

			var result = await handleTask;

			return result;
		}

		public static Task<bool> WaitAsync(this WaitHandle handle, int timeoutMilliseconds) => WaitAsync(handle, TimeSpan.FromMilliseconds(timeoutMilliseconds));

		public static Task<bool> WaitAsync(this WaitHandle handle, TimeSpan timeout) => WaitAsync(handle, timeout, out _);

		private static Task<bool> WaitAsync(WaitHandle handle, TimeSpan timeout, out RegisteredWaitHandle registration)
		{
			registration = null;
			//See if it's an easy go first.
			if (handle.WaitOne(0))
			{
				// A zero-timeout check that succeeds has already acquired the handle (a mutex is
				// owned, an auto-reset event is consumed), so no registration is made.
				return Task.FromResult(true);
			}

			//If user specified zero, we don't do any waiting.
			if (timeout == TimeSpan.Zero)
			{
				return Task.FromResult(false);
			}

			var tcs = new TaskCompletionSource<bool>();
			// executeOnlyOnce is true, so the callback runs once; a timeout of -1 ms waits
			// indefinitely.
			registration = ThreadPool.RegisterWaitForSingleObject(handle, InnerWaitHandler, tcs, timeout, true);
			return tcs.Task;
		}

		private static void InnerWaitHandler(object state, bool timedOut)
		{
			((TaskCompletionSource<bool>)state).TrySetResult(!timedOut);
		}
	}

}
