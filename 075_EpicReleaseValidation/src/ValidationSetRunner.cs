using System;
using Epic.Release.Data;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Runs a validation set from validation parameters built by an Administration page.
	/// </summary>
	public class ValidationSetRunner
	{
		private readonly IValidationParameters _validationParameters;

		/// <summary>
		/// Initializes a new instance of <see cref="ValidationSetRunner"/>
		/// </summary>
		/// <param name="validationParameters">The validation parameters used to build and run the validation set.</param>
		public ValidationSetRunner(IValidationParameters validationParameters)
		{
			_validationParameters = validationParameters ?? throw new ArgumentNullException(nameof(validationParameters));
		}

		/// <summary>
		/// Both type names are resolved with throwOnError, so an unknown name throws at once
		/// instead of giving null.
		/// </summary>
		public ValidationResultSet Run()
		{
			var configurationType = System.Type.GetType(_validationParameters.ValidationSetConfigurationTypeName, throwOnError: true);
			var validationSetType = Type.GetType(_validationParameters.ValidationSetTypeName, throwOnError: true);
			var configurationObject = JsonSerializationHelper.ConvertFromJson(_validationParameters.ValidationSetConfigurationData, configurationType);
			// The set type must have a public constructor taking the configuration object, and it
			// must derive from ValidationSetBase, otherwise the cast fails.
			var validationSet = (ValidationSetBase)Activator.CreateInstance(validationSetType, new object[] { configurationObject });
			return validationSet.ValidateAll();
		}
	}
}
