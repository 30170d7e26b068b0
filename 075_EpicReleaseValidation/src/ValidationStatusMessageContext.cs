using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation
{
	/// <summary>
	/// A context object which holds a validation and treatErrorsAsWarnings configuration allowing for generic messages to be invoked
	/// </summary>
	public class ValidationStatusMessageContext
	{
		private readonly ValidationBase _validation;
		private readonly bool _treatErrorsAsWarnings;

	/// <summary>
	/// Initilizes validation status info based on the state of the validation object and error handling config setting
	/// </summary>
	/// <param name="validation">The validation instance with state being evaluated for status</param>
	/// <param name="treatErrorsAsWarnings">Whether errors being treated as errors should instead be warnings</param>
		public ValidationStatusMessageContext(ValidationBase validation, bool treatErrorsAsWarnings)
		{
			if (validation == null) throw new ArgumentNullException("validation");

			_validation = validation;
			_treatErrorsAsWarnings = treatErrorsAsWarnings;
		}

		/// <summary>
		/// Log an error data based on the import of the configuration treatErrorsAsWarnings
		/// </summary>
		/// <param name="errorData">The data representing the issues</param>
		public void LogErrorOrWarning(ErrorData errorData)
		{
			// When errors are treated as warnings, the same ErrorData and KB ID are logged as a
			// warning, and only the severity changes.
			if (_treatErrorsAsWarnings)
			{
				_validation.LogWarning(errorData);
				return;
			}
			_validation.LogError(errorData);
		}

		/// <summary>
		/// The description must not be null or empty, because the ValidationResult constructor
		/// throws for it.
		/// </summary>
		public ValidationResult GetErrorOrWarningResult(string description)
		{
			return new ValidationResult(GetErrorOrWarningStatus(), description);
		}

		/// <summary>
		/// Based on the configurtation of treatErrorsAsWarnings, return an appropriate status
		/// </summary>
		public ValidationStatus GetErrorOrWarningStatus()
		{
			if (!_treatErrorsAsWarnings)
			{
				return ValidationStatus.Error;
			}
			return ValidationStatus.Warning;
		}
	}
}
