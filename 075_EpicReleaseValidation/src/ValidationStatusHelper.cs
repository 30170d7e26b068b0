using System;
using System.Collections.Generic;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Error is ranked above Warning, and Warning above Valid.
	/// </summary>
	public static class ValidationStatusHelper
	{
		/// <summary>
		/// Gets the overall status represented by a collection of validation status values.
		/// </summary>
		/// <param name="componentStatuses">The validation status values representing the overall status.</param>
		/// <returns>The combined validation status.</returns>
		public static ValidationStatus GetCompositeStatus(IEnumerable<ValidationStatus> componentStatuses)
		{
			// An empty sequence gives Valid.
			if (componentStatuses == null) throw new ArgumentNullException("componentStatuses");

			bool warning = false;
			foreach (var status in componentStatuses)
			{
				// Each status is checked before it is ranked. An undefined value throws even after
				// an Error has already been seen.
				ThrowIfUndefined(status);

				switch (status)
				{
					case ValidationStatus.Warning:
						warning = true;
						break;
					case ValidationStatus.Error:
						// The method returns at the first Error, so statuses after it are never
						// checked.
						return ValidationStatus.Error;
				}
			}
			if (warning)
			{
				return ValidationStatus.Warning;
			}
			return ValidationStatus.Valid;
		}

		internal static void ThrowIfUndefined(ValidationStatus status)
		{
			if (!Enum.IsDefined(typeof(ValidationStatus), status))
			{
				throw new ArgumentOutOfRangeException("status", status, "The status must be a defined validation status.");
			}
		}
	}
}
