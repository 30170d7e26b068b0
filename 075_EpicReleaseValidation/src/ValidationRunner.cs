using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Manages the execution of a validation and produces an extended result.
	/// </summary>
	public class ValidationRunner
	{
		private readonly IValidation _validation;

		public ValidationRunner(IValidation validation)
		{
			// The validation is required, because Validate reads its names and runs it.
			_validation = validation ?? throw new ArgumentNullException("validation");
		}

		/// <summary>
		/// Runs the validation managed by this instance and returns the extended result.
		/// </summary>
		/// <returns>The extended result of the validation.</returns>
		public ExtendedValidationResult Validate()
		{
			var messageObserver = new MessageListObserver();
			// The result is created inside the subscription, so every message logged during
			// Validate is captured before the messages are read.
			var result = RunValidationWithLogging(messageObserver);

			var messages = messageObserver.GetMessages();
			return new ExtendedValidationResult(_validation.CategoryName, _validation.ItemName, result, messages);
		}

		private ValidationResult RunValidationWithLogging(MessageListObserver messageObserver)
		{
			using (messageObserver.SubscribeTo(_validation))
			{
				return _validation.Validate();
			}
		}
	}
}
