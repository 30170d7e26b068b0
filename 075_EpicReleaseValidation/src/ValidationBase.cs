using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation
{
	/// <summary>
	/// A base class for Validation that logs an error after it finishes running.
	/// </summary>
	[Serializable]
	public abstract class ValidationBase : AutomationObservableBase, IValidation
	{
		/// <summary>
		/// The name of the type of validation being performed
		/// </summary>
		public abstract string CategoryName { get; }

		/// <summary>
		/// The name of the individual item being checked
		/// </summary>
		public abstract string ItemName { get; }

		/// <summary>
		/// Validates the target and logs an error.
		/// </summary>
		public abstract ValidationResult Validate();

		/// <summary>
		/// This method is used in a validation that can do sub-validations to log errors in the composed validation sections
		/// appropriately. It logs the error without generating a fatal error on the top-level composed parent, letting error
		/// severity to be set in other ways, this method is not typically called by the end user during regular validations
		/// </summary>
		internal virtual void LogError(ErrorData errorData)
		{
			// This raises the error on this validation only. Whether it makes the overall result
			// an error depends on the status that Validate returns.
			OnError(errorData);
		}

		/// <summary>
		/// This method supports LogError
		/// </summary>
		internal virtual void LogWarning(ErrorData warningData)
		{
			OnWarning(warningData);
		}
	}
}
