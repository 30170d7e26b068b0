/*
 * Wraps a named Windows event in the Global\ namespace, so it is shared by name across processes
 * and sessions. The constructor checks the input. It then opens the event if it already exists, or
 * creates it non-signalled with the configured reset mode and applies any extra access rules.
 * Callers await WaitAsync, which throws ObtainSynchronizerTimeoutException once the configured
 * timeout passes, and change the signal with Set, Reset or ResetAsync. Dispose releases the
 * handle.
 */
using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading.Global
{
	public abstract class GlobalEventWaitHandleBase : IGlobalEventWaitHandle
	{
		#region Construction

		protected GlobalEventWaitHandleBase(IGlobalEventWaitHandleInput input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(nameof(input));
			}

			// Must be assigned before the event is opened, because Name reads the base name
			// through this field, both for the open call and in the error message.
			_input = input;

			// validate input

			if (input.AccessRulesToAdd == null)
			{
				throw new ArgumentNullException(nameof(input.AccessRulesToAdd));
			}

			if (input.AccessRulesToAdd.Any(x => x == null))
			{
				throw new ArgumentNullException(nameof(input.AccessRulesToAdd), "Cannot contain null values");
			}

			if (string.IsNullOrWhiteSpace(input.BaseName))
			{
				throw new ArgumentNullException(nameof(input.BaseName));
			}

			if (!Enum.IsDefined(typeof(EventResetMode), input.ResetMode))
			{
				throw new ArgumentOutOfRangeException(nameof(input.ResetMode), "Value is not defined.");
			}

			// -1 means wait without limit, matching Timeout.Infinite; WaitAsync turns it into an
			// infinite TimeSpan, and any lower value is rejected.
			if (input.TimeoutMilliseconds < -1)
			{
				throw new ArgumentOutOfRangeException(nameof(input.TimeoutMilliseconds),
					"Cannot be less than -1.");
			}

			// create event wait handle

			try
			{
				// When an event with this name already exists, it keeps its own reset mode and
				// security; ResetMode and AccessRulesToAdd only take effect when this call creates
				// it.
				if (!EventWaitHandle.TryOpenExisting(Name, out _eventWaitHandle))
				{
					// Created non-signalled (false), so waiters block until some holder calls Set.
					_eventWaitHandle = new EventWaitHandle(false, _input.ResetMode, Name);

					// change event wait handle permissions if configured to do so

					if (_input.AccessRulesToAdd.Any())
					{
						var semaphoreSecurity = _eventWaitHandle.GetAccessControl();
						foreach (var rule in _input.AccessRulesToAdd)
						{
							semaphoreSecurity.AddAccessRule(rule);
						}

						_eventWaitHandle.SetAccessControl(semaphoreSecurity);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while opening, creating or changing security is wrapped with the
				// full global name attached.
				throw new OpenSynchronizerException("An error occurred opening EventWaitHandle \"" + Name + "\".", ex);
			}
		}

		#endregion

		#region Instance Fields

		private readonly IGlobalEventWaitHandleInput _input;

		private readonly EventWaitHandle _eventWaitHandle;

		private bool _disposed;

		/// <summary>
		/// Grants the Everyone well-known SID the right to wait on the event (Synchronize) and to
		/// set or reset it (Modify); subclasses can add it to the input so other accounts can use
		/// an event this process creates.
		/// </summary>
		protected static readonly EventWaitHandleAccessRule EveryoneAccessRule =
			new EventWaitHandleAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
				EventWaitHandleRights.Synchronize | EventWaitHandleRights.Modify, AccessControlType.Allow);

		#endregion

		#region IGlobalEventWaitHandle Members

		/// <summary>
		/// Example: base name "ReleaseLock" gives "Global\ReleaseLock", which puts the event in the
		/// machine-wide namespace instead of the caller's session.
		/// </summary>
		public string Name => "Global\\" + _input.BaseName;

		public int TimeoutMilliseconds => _input.TimeoutMilliseconds;

		async Task IGlobalEventWaitHandle.WaitAsync(CancellationToken token)
		{
			// A timeout of -1 waits indefinitely; cancelling token surfaces as
			// OperationCanceledException rather than as a timeout.
			var success = await _eventWaitHandle.WaitAsync(TimeoutMilliseconds, token);

			if (!success)
			{
				throw new ObtainSynchronizerTimeoutException(Name, TimeoutMilliseconds);
			}
		}

		bool IGlobalEventWaitHandle.Set()
		{
			return _eventWaitHandle.Set();
		}

		/// <summary>
		/// Waits out the delay without blocking a thread and then resets; the cast is needed
		/// because Reset is an explicit interface member. A negative delay is rejected before any
		/// waiting.
		/// </summary>
		async Task<bool> IGlobalEventWaitHandle.ResetAsync(TimeSpan delay)
		{
			if (delay < TimeSpan.Zero)
			{
				throw new ArgumentOutOfRangeException(nameof(delay), "Delay cannot be negative");
			}

			await Task.Delay(delay);
			return ((IGlobalEventWaitHandle) this).Reset();
		}

		bool IGlobalEventWaitHandle.Reset()
		{
			return _eventWaitHandle.Reset();
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// The flag makes repeat calls no-ops; the handle is released only when disposing is true,
		/// as it is from Dispose.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			_disposed = true;
			
			if (disposing)
			{
				_eventWaitHandle?.Dispose();
			}
		}

		#endregion
	}
}
