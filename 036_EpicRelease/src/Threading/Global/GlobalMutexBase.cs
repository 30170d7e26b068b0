/*
 * A thread-affine cross-process lock built on a named Windows mutex. The base class supplies Name,
 * the timeouts, Input and the Obtained flag, and OpenInternal and ReleaseInternal override its
 * hooks to open or create and to release the mutex. Obtain blocks up to the configured timeout and
 * returns this object as the lock handle. IsAvailable probes by acquiring the mutex briefly and
 * releasing it at once. Because a mutex belongs to the thread that acquired it, the release must
 * run on that same thread.
 */
using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Epic.Release.Threading.Global
{
	public abstract class GlobalMutexBase : GlobalSynchronizerBase<MutexAccessRule>, IGlobalSynchronizerThreadAffine
	{
		#region Construction

		protected GlobalMutexBase(IGlobalSynchronizerInput<MutexAccessRule> input) : base(input)
		{

		}
		#endregion

		#region Instance Fields

		private Mutex _mutex;
		private bool _disposed;

		#endregion

		#region Instance Methods

		protected static readonly MutexAccessRule EveryoneAccessRule = new MutexAccessRule(
			new SecurityIdentifier(WellKnownSidType.WorldSid, null),
			MutexRights.Synchronize | MutexRights.Modify, AccessControlType.Allow);

		#endregion

		#region IGlobalSynchronizer Members

		IDisposable IGlobalSynchronizerThreadAffine.Obtain()
		{
			try
			{
				// On timeout ObtainInternal throws ObtainSynchronizerTimeoutException, which the
				// general catch below wraps in ObtainSynchronizerException.
				ObtainInternal(TimeoutMilliseconds);
			}
			catch (AbandonedMutexException)
			{
				// execution will continue and we'll assume we own it
			}
			catch (Exception ex)
			{
				throw new ObtainSynchronizerException("Error obtaining synchronization structure \"" + Name + "\".", ex);
			}

			return this;
		}

		bool IGlobalSynchronizerThreadAffine.IsAvailable()
		{
			bool obtained;

			try
			{
				// The probe uses the short TestSynchronizerTimeout, not the configured one; a
				// timeout here propagates as ObtainSynchronizerTimeoutException instead of
				// returning false.
				obtained = ObtainInternal((int)TestSynchronizerTimeout.TotalMilliseconds);
			}
			catch (AbandonedMutexException)
			{
				// collected abandoned mutex, can't be available
				ReleaseInternal();
				// An abandoned wait still gives this thread ownership, which is why
				// ReleaseInternal runs first and hands the mutex back.
				obtained = false;
			}

			if (obtained == false)
			{
				return false;
			}

			// release the obtained synchronizer
			try
			{
				ReleaseInternal();

				return true;
			}
			catch (Exception ex)
			{
				throw new ReleaseSynchronizerException("Error releasing mutex \"" + Name + "\".", ex);
			}
		}

		private bool ObtainInternal(int timeoutMs)
		{
			// A mutex the thread already owns is granted again, and each success needs its own
			// ReleaseMutex.
			var result = _mutex.WaitOne(timeoutMs);

			// Recorded before the check, so a timeout leaves Obtained false.
			Obtained = result;

			// if obtain failed throw timeout up

			if (result == false)
			{
				throw new ObtainSynchronizerTimeoutException(Name, timeoutMs);
			}

			return result;
		}

		/// <summary>
		/// An existing mutex is used as it is; only a newly created one, which starts unowned, gets
		/// the extra access rules.
		/// </summary>
		protected override void OpenInternal()
		{
			// open mutex

			if (Mutex.TryOpenExisting(Name, out _mutex))
			{
				return;
			}

			// doesn't exist and must create one
			_mutex = new Mutex(false, Name);

			// change mutex permissions if configured to do so

			if (Input.AddAccessRules.Any())
			{
				var semaphoreSecurity = _mutex.GetAccessControl();
				foreach (var rule in Input.AddAccessRules)
				{
					semaphoreSecurity.AddAccessRule(rule);
				}

				_mutex.SetAccessControl(semaphoreSecurity);
			}
		}

		protected override void ReleaseInternal()
		{
			// ReleaseMutex throws when the calling thread does not own the mutex, so this must run
			// on the thread that obtained it.
			_mutex.ReleaseMutex();
			Obtained = false;
		}

		#endregion

		#region IDisposable Members

		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The finalizer path passes false, which skips disposing the mutex object.
		/// </summary>
		~GlobalMutexBase()
		{
			Dispose(false);
		}

		protected override void Dispose(bool disposing)
		{
			// Base disposal runs first and on every call, before this class's own run-once guard.
			base.Dispose(disposing);

			if (_disposed)
			{
				return;
			}

			_disposed = true;
			if (disposing)
			{
				_mutex?.Dispose();
			}
		}

		#endregion
	}
}
