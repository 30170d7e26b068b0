using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Base class for validation sets.
	/// </summary>
	[Serializable]
	public abstract class ValidationSetBase
	{
		/// <summary>
		/// Gets the validations to be performed by this set.
		/// </summary>
		/// <returns>The validations to be performed by this set.</returns>
		protected internal abstract IEnumerable<IValidation> GetValidations();

		/// <summary>
		/// If not <c>null</c>, the overall status of this validation set. Otherwise the overall status is calculated by combining the results of all validations.
		/// </summary>
		protected internal virtual ValidationStatus? OverallStatusOverride => null;

		/// <summary>
		/// Validates each validation contained in the set.
		/// </summary>
		public ValidationResultSet ValidateAll()
		{
			// The lazy iterator is materialized here, so every validation runs before any result
			// set exists.
			var validationResults = new List<ExtendedValidationResult>(GetValidationResults());

			// An override replaces the combined status completely. For example, it can report
			// Valid even when an inner result is Error.
			if (OverallStatusOverride.HasValue)
			{
				return new ValidationResultSet(validationResults, OverallStatusOverride.Value);
			}
			return new ValidationResultSet(validationResults);
		}

		private IEnumerable<ExtendedValidationResult> GetValidationResults()
		{
			// Validation problems show up here as InvalidOperationException. The whole list is
			// checked before any validation runs, so a null entry stops the set before anything
			// has run.
			foreach (var validation in GetConfirmedValidations())
			{
				ExtendedValidationResult result;

				// ObserveValidation may return null, and a using block accepts a null disposable
				// and skips disposal.
				using (ObserveValidation(validation))
				{
					var runner = GetValidationRunner(validation);
					result = runner.Validate();
				}

				yield return result;
			}
		}

		private IReadOnlyList<IValidation> GetConfirmedValidations()
		{
			var originalValidations = GetValidations();
			if (originalValidations == null)
			{
				throw new InvalidOperationException("The validation set cannot be null.");
			}

			IReadOnlyList<IValidation> confirmedValidations = originalValidations.ToArray();
			if (confirmedValidations.Count == 0)
			{
				throw new InvalidOperationException("The validation set cannot be empty.");
			}
			foreach (var innerValidation in confirmedValidations)
			{
				if (innerValidation == null)
				{
					throw new InvalidOperationException("No validation within the set can be null.");
				}
			}

			return confirmedValidations;
		}

		private static ValidationRunner GetValidationRunner(IValidation innerValidation)
		{
			return new ValidationRunner(innerValidation);
		}

		/// <summary>
		/// Creates an appropriate disposable to observe the specified validation.
		/// </summary>
		/// <param name="validation">The validation to be observed.</param>
		/// <returns>A disposable subscription to observe the validation. It will be disposed after observing and returning the result from the validation.</returns>
		protected internal virtual IDisposable ObserveValidation(IValidation validation)
		{
			// By default there is no observer. Subclasses override this to subscribe to each
			// validation while it runs.
			return null;
		}
	}
}
