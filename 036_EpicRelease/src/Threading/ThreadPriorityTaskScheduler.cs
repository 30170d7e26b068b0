using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading
{
	/// <summary>
	/// Runs tasks on its own dedicated threads of one priority instead of the shared thread pool.
	/// </summary>
	public class ThreadPriorityTaskScheduler : TaskScheduler
	{
		#region Constants & Fields

		private const int MinThreadPool = 4;

		/// <summary>
		///     Whether the current thread is processing work items.
		/// </summary>
		private readonly ThreadLocal<bool> _isTaskProcessingThread = new ThreadLocal<bool>();

		/// <summary>
		///     Thread pool.
		/// </summary>
		private readonly Thread[] _threadPool;

		/// <summary>
		///     The list of tasks to be executed
		/// </summary>
		private readonly BlockingCollection<Task> _tasksCollection = new BlockingCollection<Task>();

		#endregion

		#region Construction

		/// <summary>
		///     Constructor
		/// </summary>
		public ThreadPriorityTaskScheduler(ThreadPriority priority) : this(priority, Environment.ProcessorCount)
		{
		}

		internal ThreadPriorityTaskScheduler(ThreadPriority priority, int requestedThreadCount)
		{
			// At least four threads are always created, so on a 2 processor machine there are 4.
			MaximumConcurrencyLevel = Math.Max(MinThreadPool, requestedThreadCount);

			var baseName = string.Format("Priority {0} thread", priority);
			_threadPool = new Thread[MaximumConcurrencyLevel];
			for (var threadIndex = 0; threadIndex < MaximumConcurrencyLevel; threadIndex++)
			{
				// Background threads do not keep the process alive at exit.
				var thread = new Thread(PooledThreadLoop)
				{
					Name = string.Format("{0} ({1})", baseName, threadIndex),
					Priority = priority,
					IsBackground = true
				};
				_threadPool[threadIndex] = thread;
			}

			foreach (var thread in _threadPool)
			{
				thread.Start();
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		///     Thread work loop.
		/// </summary>
		private void PooledThreadLoop()
		{
			// Marks this as a scheduler thread, so inlining happens only here and inlined work
			// keeps the configured priority.
			_isTaskProcessingThread.Value = true;

			try
			{
				// Restarts the consuming loop after a reset abort and leaves only when the
				// collection is disposed.
				while (true)
				{
					PooledThreadIteration();
				}
			}
			catch (ObjectDisposedException)
			{
				//The collection was disposed, lets get out
				return;
			}
			finally
			{
				_isTaskProcessingThread.Value = false;
			}
		}

		private void PooledThreadIteration()
		{
			try
			{
				// Blocks while the queue is empty. Threads take tasks in first-in, first-out
				// order.
				foreach (var task in _tasksCollection.GetConsumingEnumerable(CancellationToken.None))
				{
					TryExecuteTask(task);
				}
			}
			catch (ThreadAbortException)
			{
				//If we are in App Domain shutdown process, we want to indeed abort the thread.
				//other wise a 30 second wait will take place for all AppDomain shutdowns which use Task Parallel Library
				if (Environment.HasShutdownStarted || AppDomain.CurrentDomain.IsFinalizingForUnload())
				{
					throw;
				}

				// Cancels the abort so the thread keeps serving the queue.
				Thread.ResetAbort();
			}
		}

		/// <summary>
		///     Adds "task" to the collection of tasks this scheduler should execute
		/// </summary>
		/// <param name="task">Task to be executed (inherited from System.Threading.Tasks)</param>
		protected override void QueueTask(Task task)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}

			//We need a dynamically sized collection to ensure there is no chance at all for 
			//tasks to be queued and no one take it.
			//Also, we never modify tasks.
			//In addition, in this special case of a queue which its sole purpose is to schedule a newly created task ASAP, 
			//we do not require many advanced collections features like the ability to query for a task existence.
			//This collection supports Enumeration (GetEnumerator) which means we can try to dequeue each task and schedule it instead.
			//The only concern is the ordering of the items, not the inner collection (thread would not care).
			_tasksCollection.Add(task);
		}


		/// <summary>
		/// Threads outside the scheduler return false, so the task goes through the queue instead.
		/// </summary>
		protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) =>
			_isTaskProcessingThread.Value && TryExecuteTask(task);

		/// <summary>
		///     Gets the tasks scheduled
		/// </summary>
		/// <returns> An enumerator for all tasks currently in the collection. </returns>
		protected override IEnumerable<Task> GetScheduledTasks() => _tasksCollection;

		#endregion

		#region Properties

		/// <summary>
		///     The maximum concurrency level to support.
		/// </summary>
		public override int MaximumConcurrencyLevel { get; }

		#endregion
	}
}
