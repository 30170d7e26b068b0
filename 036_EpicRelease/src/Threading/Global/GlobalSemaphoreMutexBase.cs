using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading.Global
{
	/// <summary>
	/// A machine-wide lock held by one owner at a time, built on a named semaphore of count one so that, unlike a
	/// mutex, it may be released from any thread (and so across awaits).
	/// </summary>
	public abstract class GlobalSemaphoreMutexBase : GlobalSynchronizerBase<SemaphoreAccessRule>, IGlobalSynchronizer
	{
		private Semaphore _semaphore;
		private bool _disposed;

		/// <summary>
		/// Lets everyone wait on and release the semaphore, but not change its access list.
		/// </summary>
		protected static readonly SemaphoreAccessRule EveryoneAccessRule = new SemaphoreAccessRule(
			new SecurityIdentifier(WellKnownSidType.WorldSid, null),
			SemaphoreRights.Synchronize | SemaphoreRights.Modify, AccessControlType.Allow);

		protected GlobalSemaphoreMutexBase(IGlobalSynchronizerInput<SemaphoreAccessRule> input) : base(input)
		{
		}

		/// <summary>
		/// Runs before each obtain; may throw to refuse it.
		/// </summary>
		protected virtual Task BeforeObtainAsync() => Task.CompletedTask;

		async Task<IDisposable> IGlobalSynchronizer.ObtainAsync()
		{
			await BeforeObtainAsync();

			try
			{
				await ObtainInternalAsync(TimeoutMilliseconds);
			}
			catch (Exception ex)
			{
				throw new ObtainSynchronizerException("Error obtaining synchronization structure \"" + Name + "\".", ex);
			}

			return this;
		}

		async Task<bool> IGlobalSynchronizer.IsAvailableAsync()
		{
			try
			{
				await ObtainInternalAsync((int)TestSynchronizerTimeout.TotalMilliseconds);
			}
			catch (ObtainSynchronizerTimeoutException)
			{
				return false;
			}

			try
			{
				ReleaseInternal();
				return true;
			}
			catch (Exception ex)
			{
				throw new ReleaseSynchronizerException("Error releasing semaphore \"" + Name + "\".", ex);
			}
		}

		private async Task ObtainInternalAsync(int timeoutMs)
		{
			bool result = await _semaphore.WaitAsync(timeoutMs, CancellationToken.None);
			Obtained = result;

			if (!result)
			{
				throw new ObtainSynchronizerTimeoutException(Name, timeoutMs);
			}
		}

		protected override void OpenInternal()
		{
			if (Semaphore.TryOpenExisting(Name, out _semaphore))
			{
				return;
			}

			_semaphore = new Semaphore(1, 1, Name);

			if (Input.AddAccessRules.Any())
			{
				var security = _semaphore.GetAccessControl();
				foreach (var rule in Input.AddAccessRules)
				{
					security.AddAccessRule(rule);
				}

				_semaphore.SetAccessControl(security);
			}
		}

		protected override void ReleaseInternal()
		{
			_semaphore.Release();
			Obtained = false;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (_disposed)
			{
				return;
			}

			_disposed = true;
			if (disposing)
			{
				_semaphore?.Dispose();
			}
		}
	}

}
