using System;
using System.IO;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Validation.IO;
using Epic.Release.Validation.Service;
using Epic.Release.Validation.Web;
using ErrorDataType = Epic.Release.Diagnostics.ErrorDataType;

namespace Epic.Release.Validation
{
	/// <summary>
	/// Each factory wraps a descriptive exception with a "41..." knowledge-base ID, a short name
	/// and an ErrorDataType, then hands them to MakeError against the validation that hit the
	/// problem.
	/// </summary>
	internal class Knowledgebase
	{
		// "41Xyz" is the KB ID
		// The second digit identifies the type of validation
		#region FSVal: FileSystemValidation

		// Validations can throw this error to indicate a problem checking if the file system resource exists.
		public static MessageEventArgs<ErrorData> GetFSValResourceCheckError(Exception innerException, FileSystemValidationBase target)
		{
			// The inner exception's message is copied into the outer text and the inner exception
			// is also kept as InnerException, so the cause shows both inline and in the chain.
			var error = new ApplicationException("An error occurred when checking if the " + FileSystemResourceTypeHelper.GetLowercaseResourceTypeName(target.ResourceType) +
				" \"" + target.Configuration.Path + "\" exists: " + innerException.Message, innerException);
			// "Check error" codes use ErrorDataType.System, because the check itself failed. The
			// "does not exist" code below uses Configuration instead.
			return KnowledgebaseProviderBase.MakeError(error, "41061", "FSValResourceCheckError", ErrorDataType.System, target);
		}

		// Validations can throw this error to indicate that the file system resource does not exist.
		public static MessageEventArgs<ErrorData> GetFSValResourceDoesNotExist(FileSystemValidationBase target)
		{
			var error = new FileNotFoundException("The " + FileSystemResourceTypeHelper.GetLowercaseResourceTypeName(target.ResourceType) +
				" \"" + target.Configuration.Path + "\" was not found.");
			// Codes must stay unique across every validation type, since the third digit is shared
			// between sub-validations.
			return KnowledgebaseProviderBase.MakeError(error, "41069", "FSValResourceDoesNotExist", ErrorDataType.Configuration, target);
		}
		#endregion

		// "41XyZ" is the KB ID
		// The third digit identifies the substatus of validation. It is shared across sub-validations such as IisApplicationValidation and
		// FileSystemValidation, and should be made unique across all possible validations
		#region IisAppVal: IisApplicationValidation Validation Granularity

		// IisAppVal-GranularityW3SvcExistence

		// Validations can throw this error to indicate a general problem checking for the presence of World Wide Web Publishing Service (W3SVC) on the machince.
		public static MessageEventArgs<ErrorData> GetIisAppValW3SvcExistenceCheckError(Exception innerException, IisApplicationValidation target)
		{
			var error = new ApplicationException("An error occurred when checking if the World Wide Web Publishing Service is installed: " +
				innerException.Message, innerException);
			// Each check step has a pair of codes: one for a failure while checking and one for a
			// definite negative answer, such as 41031 and 41034 here.
			return KnowledgebaseProviderBase.MakeError(error, "41031", "IisAppValW3SvcExistenceCheckError", ErrorDataType.System, target);
		}

		// Validations can throw this error to indicate that the World Wide Web Publishing Service is not installed on the machine.
		public static MessageEventArgs<ErrorData> GetIisAppValW3SvcNotInstalled(IisApplicationValidation target)
		{
			var error = new ApplicationException("The World Wide Web Publishing Service is not installed.");
			// The short name passed here differs from the method name, so look up this error by
			// its KB ID rather than by the method name.
			return KnowledgebaseProviderBase.MakeError(error, "41034", "IisAppValIisNotInstalled", ErrorDataType.Configuration, target);
		}

		// IisAppVal-GranularityAppExistence
		// Validations can throw this error to indicate that there was a generic problem checking if the specified application exists in IIS.
		public static MessageEventArgs<ErrorData> GetIisAppValAppExistenceCheckError(Exception innerException, IisApplicationValidation target)
		{
			var error = new ApplicationException("An error occurred when checking if application " + target.Configuration.ApplicationDefinition.ApplicationPath +
				" exists in website " + target.Configuration.ApplicationDefinition.WebsiteName + ": " + innerException.Message, innerException);
			return KnowledgebaseProviderBase.MakeError(error, "41037", "IisAppValAppExistenceCheckError", ErrorDataType.System, target);
		}

		// Validations can throw this error to indicate that the specified application does not exist within IIS.
		public static MessageEventArgs<ErrorData> GetIisAppValAppDoesNotExist(IisApplicationValidation target)
		{
			// The website name and application path are joined with no separator, so any separator
			// must come from ApplicationPath itself.
			var error = new ApplicationException("The IIS application " + target.Configuration.ApplicationDefinition.WebsiteName +
				target.Configuration.ApplicationDefinition.ApplicationPath + " does not exist.");
			// A missing application is classed as Other rather than Configuration, which is
			// different from the file-system and service "not found" codes.
			return KnowledgebaseProviderBase.MakeError(error, "41040", "IisAppValAppDoesNotExist", ErrorDataType.Other, target);
		}

		// IisAppVal-GranularityW3SvcRunning
		// Validations can throw this error to indicate that there was a generic problem checking the running stats of World Wide Web Publishing Service.
		public static MessageEventArgs<ErrorData> GetIisAppValW3SvcRunningCheckError(Exception innerException, IisApplicationValidation target)
		{
			var error = new ApplicationException("An error occurred when checking if the World Wide Web Publishing Service is running: " +
				innerException.Message, innerException);
			return KnowledgebaseProviderBase.MakeError(error, "41043", "IisAppValW3SvcRunningCheckError", ErrorDataType.System, target);
		}

		// Validations can throw this error to indicate that the World Wide Web Publishing Service is not running.
		public static MessageEventArgs<ErrorData> GetIisAppValW3SvcNotRunning(IisApplicationValidation target)
		{
			var error = new ApplicationException("The World Wide Web Publishing Service is not running.");
			// The enum member is spelled Environmnet, and that spelling must be kept to match the
			// ErrorDataType definition.
			return KnowledgebaseProviderBase.MakeError(error, "41046", "IisAppValW3SvcNotRunning", ErrorDataType.Environmnet, target);
		}

		// IisAppVal-GranularityAppPoolState
		// Validations can throw this error to indicate that there was a generic problem checking the state of the application pool for the specified application.
		public static MessageEventArgs<ErrorData> GetIisAppValAppPoolStateCheckError(Exception innerException, IisApplicationValidation target)
		{
			var error = new ApplicationException("An error occurred when checking the state of the application pool for " + target.Configuration.ApplicationDefinition.ApplicationPath + ": " +
				innerException.Message, innerException);
			return KnowledgebaseProviderBase.MakeError(error, "41049", "IisAppValAppPoolStateCheckError", ErrorDataType.System, target);
		}

		// Validations can throw this error to indicate that the application pool for a specified application is not in the expected state.
		public static MessageEventArgs<ErrorData> GetIisAppValAppPoolNotExpectedState(IisApplicationValidation target)
		{
			var error = new ApplicationException("The application pool state for application " + target.Configuration.ApplicationDefinition.ApplicationPath +
				" is not as expected.");
			// The message names only the application path and not the expected state. The expected
			// state lives on the validation configuration.
			return KnowledgebaseProviderBase.MakeError(error, "41052", "IisAppValAppPoolNotExpectedState", ErrorDataType.Other, target);
		}
		#endregion

		// "41XyZ" is the KB ID
		// The third digit identifies the substatus of validation. It is shared across sub-validations such as IisApplicationValidation and
		// FileSystemValidation, and should be made unique across all possible validations
		#region WinSrvVal: WindowsServiceValidation Validation Granularity

		// WinSrvVal-GranularityServiceDoesNotExist

		// Validations can throw this error when the specified service is not present on the machine.
		public static MessageEventArgs<ErrorData> GetWinSrvValServiceDoesNotExist(WindowsServiceValidation target)
		{
			var error = new ApplicationException("Service " + target.Configuration.ServiceName + " does not exist on the machine.");
			// A missing service is treated as a configuration problem, unlike a wrong status,
			// which uses Other.
			return KnowledgebaseProviderBase.MakeError(error, "41001", "WinSrvValServiceDoesNotExist", ErrorDataType.Configuration, target);
		}

		// WinSrvVal-GranularityServiceStatus
		// Validations can throw this error when the specified service has a different status than what the user expects.
		public static MessageEventArgs<ErrorData> GetWinSrvValServiceInUnexpectedStatus(ServiceControllerStatus actualStatus, WindowsServiceValidation target)
		{
			// Both statuses are formatted with their enum names, for example "Service X has status
			// 'Stopped', when 'Running' was expected."
			var error = new ApplicationException(String.Format("Service {0} has status '{1}', when '{2}' was expected.", target.Configuration.ServiceName, actualStatus, target.Configuration.ExpectedStatus));
			return KnowledgebaseProviderBase.MakeError(error, "41008", "WinSrvValServiceInUnexpectedStatus", ErrorDataType.Other, target);
		}



		// WinSrvVal-GranularityAllService
		// Validations can throw this error when a System.ComponentModel.Win32Exception occurs while attempting to access service data.
		public static MessageEventArgs<ErrorData> GetWinSrvValErrorCheckingForService(Exception innerException, WindowsServiceValidation target)
		{
			var error = new ApplicationException("An error occurred when checking whether service " + target.Configuration.ServiceName + " exists: " + innerException.Message, innerException);
			// This code is used for any failure while checking whether the service exists, not
			// only for Win32Exception.
			return KnowledgebaseProviderBase.MakeError(error, "41015", "WinSrvValErrorCheckingForService", ErrorDataType.System, target);
		}

		// Validations can throw this error when System.InvalidOperationException occurs while attempting to get the status of the specified service.
		public static MessageEventArgs<ErrorData> GetWinSrvValErrorCheckingServiceStatus(Exception innerException, WindowsServiceValidation target)
		{
			var error = new ApplicationException("An error occurred when checking the status of service " + target.Configuration.ServiceName + ": " + innerException.Message, innerException);
			return KnowledgebaseProviderBase.MakeError(error, "41022", "WinSrvValErrorCheckingServiceStatus", ErrorDataType.System, target);
		}
		#endregion

		// "41XYZ" is the KB ID
		// The second digit identifies the type of validation
		#region WebReqAtt: WebRequestAttempt

		/// <summary>
		/// Indicates that the web request attempt will not resume the request because it exceeded its maximum permissible execution time.
		/// </summary>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetWebReqAttExceededMaxTimeout(WebRequestAttempt target)
		{
			// The timeout is printed as whole seconds with "F0", so a maximum of 90.4 s shows as
			// "90 seconds".
			var exception = new ApplicationException("The web request to exceeded the maximum timeout of " + target.MaximumTimeout.TotalSeconds.ToString("F0") + " seconds.");
			return KnowledgebaseProviderBase.MakeError(exception, "41126", "WebReqAttExceededMaxTimeout", ErrorDataType.Timeout, target);
		}

		/// <summary>
		/// Indicates that the web request attempt will not resume the request because it exceeded its maximum permissible number of attempts.
		/// </summary>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetWebReqAttExceededMaxAttempts(WebRequestAttempt target)
		{
			var exception = new ApplicationException(string.Format("The web request was unable to retrieve a result after {0} attempts.", target.AttemptCount));
			// Running out of attempts is classed as Environment (spelled Environmnet), unlike the
			// timeout above, which uses Timeout.
			return KnowledgebaseProviderBase.MakeError(exception, "41133", "WebReqAttExceededMaxAttempts", ErrorDataType.Environmnet, target);
		}

		#endregion

		// "41XYZ" is the KB ID
		// The second digit identifies the type of validation
		#region JsonWebVal: JsonWebRequestValidationBase

		/// <summary>
		/// Indicates that there was an error reading the result string from the web request.
		/// </summary>
		/// <param name="innerException">The exception thrown while reading the result string.</param>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetJsonWebValReadResultStringError<T>(Exception innerException, JsonWebRequestValidationBase<T> target)
		{
			var exception = new ApplicationException(string.Format("An error occurred when reading the result body from the HTTP request to \"{0}\": {1}", target.Configuration.RequestUrl, innerException.Message), innerException);
			// This handles an exception thrown while reading the body. A body that reads fine but
			// will not parse gets 41098 or 41105 instead.
			return KnowledgebaseProviderBase.MakeError(exception, "41091", "JsonWebValReadResultStringError", ErrorDataType.System, target);
		}

		/// <summary>
		/// Indicates that there was an error deserializing the result of the web request into a JSON object.
		/// </summary>
		/// <param name="innerException">The exception thrown while attempting to deserialize the result string.</param>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetJsonWebValDeserializationError<T>(Exception innerException, JsonWebRequestValidationBase<T> target)
		{
			var exception = new ApplicationException(string.Format("An error occurred when deserializing the result of the HTTP request to \"{0}\": {1}", target.Configuration.RequestUrl, innerException.Message), innerException);
			// 41098 means the deserializer threw. 41105 means it returned no usable object without
			// throwing.
			return KnowledgebaseProviderBase.MakeError(exception, "41098", "JsonWebValDeserializationError", ErrorDataType.Data, target);
		}

		/// <summary>
		/// Indicates that the result string from the web request could not be deserialized to a JSON object.
		/// </summary>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetJsonWebValDeserializationFailed<T>(JsonWebRequestValidationBase<T> target)
		{
			var exception = new ApplicationException(string.Format("The response from \"{0}\" could not be deserialized into an object of type \"{1}\".", target.Configuration.RequestUrl, typeof(T).FullName));
			// typeof(T).FullName names the target type that the response text failed to turn into.
			return KnowledgebaseProviderBase.MakeError(exception, "41105", "JsonWebValDeserializationFailed", ErrorDataType.Data, target);
		}

		/// <summary>
		/// Indicates that an error occurred when converting the deserialized JSON result of the web request to a ValidationResult.
		/// </summary>
		/// <param name="innerException">The exception thrown while attempting to convert the result.</param>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetJsonWebValConversionError<T>(Exception innerException, JsonWebRequestValidationBase<T> target)
		{
			var exception = new ApplicationException("An error occurred when converting the deserialized JSON object of type \"" + typeof(T).FullName + "\" to a ValidationResult: " + innerException.Message, innerException);
			// A failure while converting an object that already deserialized points to a code
			// problem, so the type is Programming.
			return KnowledgebaseProviderBase.MakeError(exception, "41112", "JsonWebValConversionError", ErrorDataType.Programming, target);
		}

		/// <summary>
		/// Indicates that no data could be retrieved from the result of the web request.
		/// </summary>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetJsonWebValConversionFailed<T>(JsonWebRequestValidationBase<T> target)
		{
			var exception = new ApplicationException("No data could be retrieved from the deserialized JSON object of type \"" + typeof(T).FullName + "\".");
			// This covers a conversion that finished without throwing but produced no data.
			return KnowledgebaseProviderBase.MakeError(exception, "41119", "JsonWebValConversionFailed", ErrorDataType.Other, target);
		}

		#endregion

		// "41XyZ" is the KB ID
		// The third digit identifies the substatus of validation. It is shared across sub-validations.
		#region WebReqVal: WebRequestValidation

		/// <summary>
		/// Indicates that WebRequestValidation encountered an exception when attempting to execute the web request.
		/// </summary>
		/// <param name="innerException">The exception that was thrown while performing the request.</param>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetWebReqValRequestError(Exception innerException, WebRequestValidation target)
		{
			var exception = new ApplicationException(string.Format("An error occurred when executing the web request to \"{0}\": {1}", target.Configuration.RequestUrl, innerException.Message), innerException);
			// Any exception from sending the request is classed as Network, whatever its real
			// cause.
			return KnowledgebaseProviderBase.MakeError(exception, "41076", "WebReqValRequestError", ErrorDataType.Network, target);
		}

		/// <summary>
		/// Indicates that WebRequestValidation received a status other than OK (200) when attempting to execute the web request.
		/// </summary>
		/// <param name="target">The target for which this method was invoked.</param>
		public static MessageEventArgs<ErrorData> GetWebReqValStatusNotOK(WebRequestValidation target)
		{
			// This reads target.Response, so it is only meaningful after a response has been
			// received. The status code is printed as a plain integer, for example "HTTP 404 (Not
			// Found)".
			var exception = new ApplicationException(string.Format("The web request to \"{0}\" returned HTTP {1} ({2}).", target.Configuration.RequestUrl, ((int)target.Response.StatusCode).ToString("D"), target.Response.StatusDescription));
			return KnowledgebaseProviderBase.MakeError(exception, "41083", "WebReqValStatusNotOK", ErrorDataType.Other, target);
		}

		#endregion
	}
}
