/*
 * Static helpers that add timeouts and cancellation to tasks, run async work over each item of a
 * collection, handle task exceptions and order tasks by finish time. All TimeoutRun overloads
 * funnel into the one that races the work against a delay task. The ForEachAsync and
 * ParallelForEachAsync overloads funnel into token-aware versions that advance the enumerator on
 * separate tasks. The error helpers unwrap AggregateException and pass each inner exception to a
 * handler the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading
{
	public static class TaskHelper
	{
		public static async Task<T> TimeoutRun<T>(CancellationToken token, Task<T> task)
		{
			// Throws TaskCanceledException if token is cancelled before task finishes; otherwise
			// the second await only reads the finished task's result.
			await TimeoutRun(token, (Task)task);

			return await task;
		}

		/// <summary>
		/// A delay of Timeout.Infinite completes only when the token is cancelled, so this overload
		/// has no time limit, only cancellation.
		/// </summary>
		public static Task TimeoutRun(CancellationToken token, Task task) => TimeoutRun(Task.Delay(Timeout.Infinite, token), task);
		public static Task<bool> TimeoutRun(TimeSpan timeout, Task task) => TimeoutRun(timeout, CancellationToken.None, task);
		/// <summary>
		/// secondTimeout is in seconds: 5 becomes a five-second TimeSpan in the overload below.
		/// </summary>
		public static Task<bool> TimeoutRun(int secondTimeout, Task task) => TimeoutRun(secondTimeout, CancellationToken.None, task);
		public static Task<bool> TimeoutRun(int secondTimeout, CancellationToken token, Task task) => TimeoutRun(TimeSpan.FromSeconds(secondTimeout), token, task);
		public static Task<bool> TimeoutRun(TimeSpan timeout, CancellationToken token, Task task) => TimeoutRun(Task.Delay(timeout, token), task);

		public static async Task<bool> TimeoutRun(Task timeoutTask, Task task)
		{
			// WhenAny itself never faults; awaiting the winner rethrows its exception. A delay
			// cancelled through the token therefore throws TaskCanceledException instead of
			// returning false.
			var completedTask = await Task.WhenAny(timeoutTask, task);

			await completedTask;

			// True when the work finished first; false when the delay elapsed first, leaving the
			// work still running.
			return (completedTask == task);
		}

		public static async Task WhenAllCancelOnFault(CancellationTokenSource toCancelOnFault, params Task[] tasks) => await WhenAllCancelOnFault(toCancelOnFault, (IEnumerable<Task>)tasks);

		public static async Task WhenAllCancelOnFault(CancellationTokenSource toCancelOnFault, IEnumerable<Task> tasks)
		{
			// NotOnRanToCompletion fires for cancelled as well as faulted tasks, so one cancelled
			// task also cancels the source.
			Action<Task> faultAction = t => toCancelOnFault.Cancel();

			foreach (var task in tasks)
			{
				task.ContinueWith(faultAction, TaskContinuationOptions.NotOnRanToCompletion);
			}

			// WhenAll still waits for every task; only tasks that observe the source's token can
			// end early after a fault.
			await Task.WhenAll(tasks).ConfigureAwait(false);
		}

		public static async Task ForEachAsync<T>(IEnumerable<T> collection, Func<T, Task> action, CancellationToken token)
		{
			await ForEachAsync(collection, (o, t) => action(o), token);
		}

		public static async Task<IEnumerable<Task>> ParallelForEachAsync<T>(IEnumerable<T> collection, Func<T, Task> action, CancellationToken token)
		{
			return await ParallelForEachAsync(collection, (o, t) => action(o), token);
		}

		public static async Task ForEachAsync<T>(IEnumerable<T> collection, Func<T, CancellationToken, Task> action, CancellationToken token)
		{
			// Creating the enumerator and each MoveNext run as separate tasks started with the
			// token. If the token is already cancelled when one is started, the await throws and
			// the loop stops. Each action is awaited before the next MoveNext, so items are
			// handled one at a time, in order.
			var enumerator = await Task.Factory.StartNew(() => collection.GetEnumerator(), token);
			while (await Task.Factory.StartNew(() => enumerator.MoveNext(), token))
			{
				await action(enumerator.Current, token);
			}
		}

		public static async Task<IEnumerable<Task>> ParallelForEachAsync<T>(IEnumerable<T> collection, Func<T, CancellationToken, Task> action, CancellationToken token)
		{
			var results = new List<Task>();
			var enumerator = await Task.Factory.StartNew(() => collection.GetEnumerator(), token);
			while (await Task.Factory.StartNew(() => enumerator.MoveNext(), token))
			{
				// The action is started but not awaited, so items run concurrently and the
				// returned tasks may still be running; the caller must await them.
				results.Add(action(enumerator.Current, token));
			}

			return results;
		}

		public static async Task<IEnumerable<TResult>> ForEachAsync<T, TResult>(IEnumerable<T> collection, Func<T, Task<TResult>> action, CancellationToken token)
		{
			return await ForEachAsync(collection, (o, t) => action(o), token);
		}

		public static async Task<IEnumerable<Task<TResult>>> ParallelForEachAsync<T, TResult>(IEnumerable<T> collection, Func<T, Task<TResult>> action, CancellationToken token)
		{
			return await ParallelForEachAsync(collection, (o, t) => action(o), token);
		}

		public static async Task<IEnumerable<TResult>> ForEachAsync<T, TResult>(IEnumerable<T> collection, Func<T, CancellationToken, Task<TResult>> action, CancellationToken token)
		{
			var results = new List<TResult>();
			var enumerator = await Task.Factory.StartNew(() => collection.GetEnumerator(), token);
			while (await Task.Factory.StartNew(() => enumerator.MoveNext(), token) == true)
			{
				// Each result is awaited before the next item, so results keep enumeration order.
				results.Add(await action(enumerator.Current, token));
			}

			return results;
		}

		public static async Task<IEnumerable<Task<TResult>>> ParallelForEachAsync<T, TResult>(IEnumerable<T> collection, Func<T, CancellationToken, Task<TResult>> action, CancellationToken token)
		{
			var results = new List<Task<TResult>>();
			var enumerator = await Task.Factory.StartNew(() => collection.GetEnumerator(), token);
			while (await Task.Factory.StartNew(() => enumerator.MoveNext(), token) == true)
			{
				results.Add(action(enumerator.Current, token));
			}

			return results;
		}

		public static void HandleTaskErrorsIgnoreCancel(Exception ex, Action<Exception> innerExceptionHandler)
		{
			// Cancellations are dropped and all other exceptions go to the handler; the wrapper
			// always returns true, so nothing is rethrown.
			HandleTaskErrors(ex, e => IgnoreCancellationAlwaysSucceed(e, innerExceptionHandler));
		}

		#region Private Methods

		private static bool IgnoreCancellationAlwaysSucceed(Exception ex, Action<Exception> innerExceptionHandler)
		{
			if (ex is OperationCanceledException)
			{
				return true;
			}

			innerExceptionHandler(ex);

			return true;
		}

		#endregion

		public static void HandleTaskErrors(Exception ex, Func<Exception, bool> innerExceptionHandler)
		{
			if (ex == null)
			{
				throw new ArgumentNullException("ex");
			}

			if (innerExceptionHandler == null)
			{
				throw new ArgumentNullException("innerExceptionHandler");
			}

			var aggregateException = ex as AggregateException;
			if (aggregateException != null)
			{
				// Handle calls the handler for each inner exception and throws a new
				// AggregateException holding the ones it returned false for; nested aggregates
				// reach the handler whole, not flattened.
				aggregateException.Handle(innerExceptionHandler);

				return;
			}

			var handled = innerExceptionHandler(ex);
			if (!handled)
			{
				// A single unhandled exception is rethrown wrapped, so callers see
				// AggregateException in both branches.
				var newAggregateException = new AggregateException(ex);
				throw newAggregateException;
			}
		}

		/// <summary>
		///     Helper for handling nested cancellation exceptions.
		/// </summary>
		/// <param name="ex">Exception to check.</param>
		/// <returns>True if the exception is a cancellation exception, false otherwise.</returns>
		/// <remarks>
		///     This method takes care of checking for aggregate exceptions.
		/// </remarks>
		public static bool IsCancellationException(this Exception ex)
		{
			if (ex is OperationCanceledException)
			{
				return true;
			}

			var ae = ex as AggregateException;
			if (ae == null)
			{
				return false;
			}

			// Recursive: every inner exception must itself be a cancellation. An aggregate holding
			// an OperationCanceledException and a nested aggregate of a TaskCanceledException
			// gives true; adding an IOException gives false. An aggregate with no inner exceptions
			// gives true.
			foreach (var innerException in ae.InnerExceptions)
			{
				if (!innerException.IsCancellationException())
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		///     Orders tasks by completion.
		/// </summary>
		/// <typeparam name="T">Task return type.</typeparam>
		/// <param name="inputTasks">List of tasks to be ordered.</param>
		/// <returns>Returns an enumeration of the ordered tasks.</returns>
		/// <remarks>
		///     Allows getting first, second, third, etc., tasks in a fast, lazy fashion.
		/// </remarks>
		public static IEnumerable<Task<Task<T>>> OrderByCompletion<T>(IReadOnlyList<Task<T>> inputTasks)
		{
			return OrderByCompletion(inputTasks, CancellationToken.None);
		}

		/// <summary>
		///     Orders tasks by completion, cancellable.
		/// </summary>
		/// <typeparam name="T">Task return type.</typeparam>
		/// <param name="inputTasks">List of tasks to be ordered.</param>
		/// <param name="cancellationToken">Token used to cancellation of pending tasks.</param>
		/// <returns>Returns an enumeration of the ordered tasks.</returns>
		/// <remarks>
		///     Allows getting first, second, third, etc., tasks in a fast, lazy fashion.
		/// </remarks>
		public static IEnumerable<Task<Task<T>>> OrderByCompletion<T>(IReadOnlyList<Task<T>> inputTasks, CancellationToken cancellationToken)
		{
			var taskCompletionSources = new TaskCompletionSource<Task<T>>[inputTasks.Count];
			var result = new Task<Task<T>>[inputTasks.Count];
			for (var i = 0; i < inputTasks.Count; ++i)
			{
				taskCompletionSources[i] = new TaskCompletionSource<Task<T>>();
				result[i] = taskCompletionSources[i].Task;
			}

			// Starts at -1 so the first Interlocked.Increment yields slot 0, and each continuation
			// claims the next slot atomically. If A, B and C finish in the order C, A, B, then
			// result[0] completes with C, result[1] with A and result[2] with B.
			var nextTaskIndex = -1;
			foreach (var inputTask in inputTasks)
			{
				// Each slot yields the finished input task whatever its outcome, so a fault shows
				// only when that inner task is awaited. Cancelling the token cancels continuations
				// that have not yet run, and their slots never complete.
				inputTask.ContinueWith(tt => taskCompletionSources[Interlocked.Increment(ref nextTaskIndex)].SetResult(tt),
					cancellationToken, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}

			return result;
		}

		public static T Offload<T>(Func<Task<T>> t)
		{
			// Runs the delegate on a pool thread, without the caller's synchronization context,
			// and blocks until it finishes; failures arrive wrapped in AggregateException.
			return Task.Run(t).Result;
		}

		public static void Offload(Func<Task> t)
		{
			Task.Run(t).Wait();
		}

	}
}
