/*
 * Holds the results of several validations together with one overall status. The status is either
 * computed from the inner results or passed in explicitly. Both filled constructors reject a null
 * or empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Epic.Release.Validation
{
	[Serializable]
	[DataContract]
	public class ValidationResultSet
	{
		public ValidationResultSet()
		{
		}

		public ValidationResultSet(IReadOnlyList<ExtendedValidationResult> innerResults)
		{
			ValidateInnerResults(innerResults);
			InnerResults = innerResults;
			OverallStatus = CalculateOverallStatus(innerResults);
		}

		/// <summary>
		/// The status is Error if any result is Error, else Warning if any is Warning, else Valid.
		/// For example, Valid, Warning, Valid gives Warning.
		/// </summary>
		private static ValidationStatus CalculateOverallStatus(IReadOnlyList<ExtendedValidationResult> innerResults)
		{
			return ValidationStatusHelper.GetCompositeStatus(innerResults.Select(result => result.SimpleResult.Status));
		}

		/// <summary>
		/// The given status is only checked for being a defined value, not against the inner
		/// results.
		/// </summary>
		public ValidationResultSet(IReadOnlyList<ExtendedValidationResult> innerResults, ValidationStatus overallStatus)
		{
			ValidateInnerResults(innerResults);
			ValidationStatusHelper.ThrowIfUndefined(overallStatus);
			InnerResults = innerResults;
			OverallStatus = overallStatus;
		}

		private static void ValidateInnerResults(IReadOnlyList<ExtendedValidationResult> innerResults)
		{
			if (innerResults == null) throw new ArgumentNullException("innerResults");
			if (innerResults.Count == 0) throw new ArgumentOutOfRangeException("innerResults", "The inner results collection cannot be empty.");
		}

		[DataMember]
		public IReadOnlyList<ExtendedValidationResult> InnerResults { get; private set; }

		[DataMember]
		public ValidationStatus OverallStatus { get; private set; }
	}
}
