using System;
using Epic.Release.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Epic.Release.Validation
{
	/// <summary>
	/// This is a message from a validation that is re-raised as an observable event, with Type
	/// serialized as its enum name through StringEnumConverter.
	/// </summary>
	public class MessageReporter : AutomationObservableBase
	{
		public string Text { get; set; }
		[JsonConverter(typeof(StringEnumConverter))] public MessageType Type { get; set; }
		public string KBErrorId { get; set; }

		public void Report()
		{
			// Only errors and warnings carry the KB ID as ErrorData. For other types the ID is
			// logged separately as a debug line.
			switch (Type)
			{
				case MessageType.Error:
					OnError(GenerateErrorData());
					return;
				case MessageType.Warning:
					OnWarning(GenerateErrorData());
					return;
				case MessageType.Verbose:
					OnVerbose(Text);
					LogDebugIfErrorIdSpecified();
					return;
				case MessageType.Debug:
					OnDebug(Text);
					LogDebugIfErrorIdSpecified();
					return;
				// An unknown Type is logged at debug level instead of throwing, so one bad message
				// does not stop the rest from being reported.
				default:
					OnDebug(string.Format(
						"The validation reported a result with an unexpected type {0}. The text of the message was: {1}",
						Type, Text));
					LogDebugIfErrorIdSpecified();
					return;
			}
		}

		/// <summary>
		/// Creates an error data object for warnings and errors with the exception, KB ID, and observable.
		/// </summary>
		/// <returns>An error data for the tracker.</returns>
		private ErrorData GenerateErrorData()
		{
			// Every message here gets ErrorDataType.Environmnet, because the original type is not
			// carried in the message.
			return KnowledgebaseProviderBase.CreateErrorData(new ValidationBuilderException(Text), KBErrorId, "DeserializedValidationMessage", ErrorDataType.Environmnet, this);
		}

		/// <summary>
		/// Logs a debug message about the KBErrorId if it is not empty or null.
		/// </summary>
		private void LogDebugIfErrorIdSpecified()
		{
			if (String.IsNullOrWhiteSpace(KBErrorId))
			{
				return;
			}
			OnDebug("Non-error-or-warning message returned with KB error ID " + KBErrorId + ".");
		}
	}
}
