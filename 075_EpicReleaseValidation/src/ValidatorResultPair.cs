/*
 * Pairs a validation of type T with the result it produced. The constructor rejects a null for
 * either one, and both properties are read-only after construction.
 */
using System;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Simple class holding validator type/validation result object pairings.
	/// </summary>
	internal class ValidatorResultPair<T> where T : IValidation
	{
		public ValidatorResultPair(T validation, ValidationResult result)
		{
			if (validation == null) throw new ArgumentNullException("validation");
			if (result == null) throw new ArgumentNullException("result");

			Validation = validation;
			Result = result;
		}

		public T Validation { get; }
		public ValidationResult Result { get; }
	}
}
