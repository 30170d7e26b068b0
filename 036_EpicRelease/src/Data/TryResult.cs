using System;

namespace Epic.Release.Data
{
	/// <summary>
	/// The outcome of an attempt: a result on success, error data on failure.
	/// </summary>
	public class TryResult<TResult, TError>
	{
		protected TryResult(bool succeeded, TResult result, TError error)
		{
			Succeeded = succeeded;
			ResultSuccess = result;
			ResultFailed = error;
		}

		public static TryResult<TResult, TError> Succeed(TResult result) => new TryResult<TResult, TError>(true, result, default);

		public static TryResult<TResult, TError> Fail(TError error) => new TryResult<TResult, TError>(false, default, error);

		public bool Succeeded { get; }

		/// <summary>
		/// The result; default after a failure.
		/// </summary>
		public TResult ResultSuccess { get; }

		/// <summary>
		/// The error data; default after a success.
		/// </summary>
		public TError ResultFailed { get; }
	}
}
