using Epic.Release.Diagnostics;
using System.Collections.Generic;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Builds and builds a validation result report messages and validation status to provide immidiate feedback to the user
	/// </summary>
	public class ValidationResultBuilder : AutomationObservableBase
	{
		public string Description { get; set; }
		public ICollection<MessageReporter> Messages { get; set; }
		/// <summary>
		/// Status defaults to Valid, so a builder with no status set always reports success.
		/// </summary>
		public ValidationStatus Status { get; set; } = ValidationStatus.Valid;

		/// <summary>
		/// Messages are reported before the result is built, so subscribers see every message
		/// before the status is returned.
		/// </summary>
		public ValidationResult Build()
		{
			ReportMessages();
			return new ValidationResult(Status, Description);
		}

		private void ReportMessages()
		{
			if (Messages == null)
			{
				return;
			}
			foreach (MessageReporter message in Messages)
			{
				ReportMessage(message);
			}
		}

		private void ReportMessage(MessageReporter message)
		{
			// The subscription forwards each message's events through this builder, and it is
			// removed right after that message is reported.
			using (SubscribeTo(message))
			{
				message.Report();
			}
		}
	}
}
