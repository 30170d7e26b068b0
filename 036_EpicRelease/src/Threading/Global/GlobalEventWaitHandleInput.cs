/*
 * A mutable settings object for the global event wrapper. Each setter checks its value on
 * assignment, so a blank base name, a timeout below -1, an undefined reset mode or a null access
 * rule fails where it is set, not later when the event is opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Threading;

namespace Epic.Release.Threading.Global
{
	public class GlobalEventWaitHandleInput : IGlobalEventWaitHandleInput
	{
		#region Construction

		/// <summary>
		/// The base name is required up front, so an instance never holds a null name; ResetMode
		/// keeps the enum's default value unless it is set.
		/// </summary>
		public GlobalEventWaitHandleInput(string baseName)
		{
			BaseName = baseName;
		}

		#endregion

		#region IGlobalEventWaitHandleInput Members

		private string _baseName;

		public string BaseName
		{
			get => _baseName;
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					throw new ArgumentNullException(nameof(BaseName), "Cannot be null or whitespace");
				}

				_baseName = value;
			}
		}

		/// <summary>
		/// Defaults to -1, an unbounded wait.
		/// </summary>
		private int _timeoutMilliseconds = -1;

		public int TimeoutMilliseconds
		{
			get => _timeoutMilliseconds;
			set
			{
				if (value < -1)
				{
					throw new ArgumentOutOfRangeException(nameof(TimeoutMilliseconds), "Cannot be less than -1");
				}

				_timeoutMilliseconds = value;
			}
		}

		private EventResetMode _resetMode;

		public EventResetMode ResetMode
		{
			get => _resetMode;
			set
			{
				if (!Enum.IsDefined(typeof(EventResetMode), value))
				{
					throw new ArgumentOutOfRangeException(nameof(ResetMode), "Value is not defined");
				}

				_resetMode = value;
			}
		}

		/// <summary>
		/// Rules only accumulate: AddAccessRules appends, nothing removes them, and
		/// AccessRulesToAdd exposes this same list read-only.
		/// </summary>
		private readonly List<EventWaitHandleAccessRule> _accessRulesToAdd = new List<EventWaitHandleAccessRule>();

		public IReadOnlyList<EventWaitHandleAccessRule> AccessRulesToAdd => _accessRulesToAdd;

		public void AddAccessRules(params EventWaitHandleAccessRule[] rules)
		{
			if (rules == null)
			{
				throw new ArgumentNullException(nameof(rules));
			}

			if (rules.Any(x => x == null))
			{
				throw new ArgumentNullException(nameof(rules), "Cannot contain null values");
			}

			// The whole array is checked first, so a call with any null entry adds none of its
			// rules.
			_accessRulesToAdd.AddRange(rules);
		}

		#endregion
	}
}
