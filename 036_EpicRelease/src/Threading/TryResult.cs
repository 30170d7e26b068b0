/*
 * The outcome of an attempt that may fail: Succeed stores a value and Fail stores none. Reading
 * Result after a failure throws InvalidOperationException, so callers check Succeeded first.
 */
using System;

namespace Epic.Release.Threading
{
	public class TryResult<T>
	{
		#region Fields

		private readonly T _result;

		#endregion

		#region Exposed Methods

		public static TryResult<T> Succeed(T result) => new TryResult<T>(true, result);

		public static TryResult<T> Fail() => new TryResult<T>(false, default);

		protected TryResult(bool succeeded, T result)
		{
			Succeeded = succeeded;
			_result = result;
		}

		#endregion

		public bool Succeeded { get; }

		public T Result
		{
			get
			{
				if (!Succeeded)
				{
					throw new InvalidOperationException("The operation was not successful.");
				}

				return _result;
			}
		}
	}
}
