using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Validation
{
	/// <summary>
	/// A result from a ValidationBase, including validation info and messages logged by the validation.
	/// </summary>
	[Serializable]
	public class ExtendedValidationResult
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ExtendedValidationResult"/> class.
		/// </summary>
		/// <param name="categoryName">The name of the category of validation that was run.</param>
		/// <param name="itemName">The name of the item that was validated.</param>
		/// <param name="simpleResult">The simple result of the validation.</param>
		/// <param name="messages">The messages logged by the validation.</param>
		public ExtendedValidationResult(
			string categoryName,
			string itemName,
			ValidationResult simpleResult,
			IEnumerable<Diagnostics.ObservedMessage> messages)
		{
			// Blank or whitespace names are rejected as well as null, so every result carries a
			// usable category and item label.
			if (string.IsNullOrWhiteSpace(categoryName)) throw new ArgumentNullException("categoryName");
			if (string.IsNullOrWhiteSpace(itemName)) throw new ArgumentNullException("itemName");
			if (simpleResult == null) throw new ArgumentNullException("simpleResult");
			if (messages == null) throw new ArgumentNullException("messages");

			CategoryName = categoryName;
			ItemName = itemName;
			SimpleResult = simpleResult;
			// The messages are copied into an array here, so a lazy sequence is read once and
			// later changes to the caller's collection never reach this result.
			Messages = messages.ToArray();
		}

		/// <summary>
		/// The name of the category of validation that was run.
		/// </summary>
		public string CategoryName { get; }

		/// <summary>
		/// The name of the item that was validated.
		/// </summary>
		public string ItemName { get; }

		/// <summary>
		/// The simple result of the validation.
		/// </summary>
		public ValidationResult SimpleResult { get; }

		/// <summary>
		/// The messages logged by the validation.
		/// </summary>
		public IReadOnlyList<Diagnostics.ObservedMessage> Messages { get; }
	}
}
