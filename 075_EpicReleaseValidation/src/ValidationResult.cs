using System;
using Epic.Release.Data;

namespace Epic.Release.Validation
{
	/// <summary>
	/// A simple result of validation, including a status and a description.
	/// </summary>
	[Serializable]
	public class ValidationResult
	{
		/// <summary>
		/// Initializes a new instance of <see cref="ValidationResult"/>
		/// </summary>
		/// <param name="status">The result status of the validation.</param>
		/// <param name="description">The description of the result status.</param>
		public ValidationResult(ValidationStatus status, string description)
		{
			// The description must be non-empty, and an empty string is rejected as well as null.
			ValidationStatusHelper.ThrowIfUndefined(status);
			if (string.IsNullOrEmpty(description)) throw new ArgumentNullException(nameof(description));

			Status = status;
			Description = description;
		}

		/// <summary>
		/// The result status of the validation (valid, warning, error).
		/// </summary>
		public ValidationStatus Status { get; }
		/// <summary>
		/// The description of the result status.
		/// </summary>
		public string Description { get; }

		#region Overrides

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			var other = obj as ValidationResult;
			// The type check also handles a null argument, because other?.GetType() is null and so
			// never equals GetType().
			if (GetType() != other?.GetType())
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Descriptions are compared with the current culture, so equality and the hash code
			// below can differ between cultures. Both must use the same comparer.
			return Status == other.Status &&
				StringComparer.CurrentCulture.Equals(Description, other.Description);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return EqualityHelper.CompositeHashCode(Status.GetHashCode(), StringComparer.CurrentCulture.GetHashCode(Description));
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return string.Format("{0}: {1}", Status, Description);
		}

		#endregion
	}
}
