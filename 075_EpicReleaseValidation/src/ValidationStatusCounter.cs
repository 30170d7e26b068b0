/*
 * Tallies validation statuses by kind. The constructor seeds a zero for every defined enum value,
 * so the count properties always find their key.
 */
using System.Collections.Generic;

namespace Epic.Release.Validation
{
	internal class ValidationStatusCounter
	{
		private readonly Dictionary<ValidationStatus, int> _counts;

		public ValidationStatusCounter()
		{
			_counts = new Dictionary<ValidationStatus, int>();
			foreach (ValidationStatus status in System.Enum.GetValues(typeof(ValidationStatus)))
			{
				_counts[status] = 0;
			}
		}

		public int ValidCount
		{
			get { return _counts[ValidationStatus.Valid]; }
		}

		public int ErrorCount
		{
			get { return _counts[ValidationStatus.Error]; }
		}

		public int WarningCount
		{
			get { return _counts[ValidationStatus.Warning]; }
		}

		public void AddStatus(ValidationStatus status)
		{
			// Undefined values are rejected before counting; adding Warning twice makes
			// WarningCount 2.
			ValidationStatusHelper.ThrowIfUndefined(status);
			_counts[status]++;
		}
	}
}
