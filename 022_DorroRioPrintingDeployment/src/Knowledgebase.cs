using Epic.Release.Diagnostics;
using System;

namespace DorroRio.Printing.Deployment
{
	/// <summary>
	/// Knowledgebase methods for this assembly
	/// </summary>
	public static class Knowledgebase
	{
		/// <summary>
		/// Occurs when there is an error deploying a configuration to the local server
		/// </summary>
		public static ErrorData GetUnexpectedBcaWebConfigurationDeploymentError(Exception innerException, object target)
		{
			// innerException.Message is read while building the text, so a null innerException
			// throws NullReferenceException here and no record is returned. The code strings
			// passed in this class are all distinct; keep new ones that way so a code maps to one
			// error.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when deploying BCA Web configuration to local machine: " + innerException.Message, innerException)
				, "29001"
				, "UnexpectedBcaWebConfigurationDeploymentError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error updating the BCA Encryption key on the local server
		/// </summary>
		public static ErrorData GetNullEncryptionKeyError(Exception innerException, object target)
		{
			// The message text is fixed and never reads innerException, so a null innerException
			// is accepted. 29301 and 29302 share the credential-update wording and differ only in
			// code, name and the credential named.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when updating BCA Encryption Key to local machine: Encryption Key does not exist.", innerException)
				, "29301"
				, "NullEncryptionKeyError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error updating the BCA Encryption key on the local server
		/// </summary>
		public static ErrorData GetInvalidEncryptionKeyError(Exception innerException, object target, string credentialName)
		{
			// A null credentialName concatenates as an empty string, so the message then ends in
			// just " is not valid.".
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred when updating BCA credential on the local machine: {credentialName + " is not valid."}", innerException)
				, "29302"
				, "InvalidEncryptionKeyError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error registering the BCA Client
		/// </summary>
		public static ErrorData GetBcaClientRegistrationUnexpectedError(Exception innerException, object target)
		{
			// Interpolating innerException.Message needs a non-null innerException. The same holds
			// for every method here that reads its Message.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred while registering the BCA Client with BCA Server: {innerException.Message}", innerException)
				, "29303"
				, "BcaClientRegistrationUnexpectedError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// The Automatic Local Printing client registration unexpected error.
		/// </summary>
		/// <param name="innerException">The inner exception.</param>
		/// <param name="target">The target.</param>
		/// <returns></returns>
		public static ErrorData GetAutoLocalPrintingClientRegistrationUnexpectedError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred while registering the Auto Local Printing Client: {innerException.Message}", innerException)
				, "29304"
				, "AutoLocalPrintingClientRegistrationUnexpectedError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when the client can't connect to the environment
		/// </summary>
		public static ErrorData GetEnvironmentDisconnectError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Can't connect to the environment while setting encryption key or generic password: " + innerException.Message)
				, "29305"
				, "EnvironmentDisconnectedError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Okay, we got the environment connected, but something unexpected happened, like the generic password object is null.
		/// </summary>
		public static ErrorData GetUnexpectedSetGenericPasswordError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred while updating BCA Generic Password: " + innerException.Message)
				, "29306"
				, "UnexpectedSetGenericPasswordError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error deserializing 2017 config XML file into an EPS configuration object.
		/// </summary>
		public static ErrorData GetFailedToDeserializeKuiperEpsXmlFileError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when deploying EPS configuration to local machine: The XmlDocument passed in is invalid.")
				, "29601"
				, "FailedToDeserializeKuiperEpsXmlFileError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error deserializing local XML file into an EPS configuration object.
		/// </summary>
		public static ErrorData GetFailedToDeserializeLocalEpsXmlFileError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when deploying EPS configuration to local machine: Cannot read the local configuration data - " + innerException.Message, innerException)
				, "29602"
				, "FailedToDeserializeLocalEpsXmlFileError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error saving local XML file.
		/// </summary>
		public static ErrorData GetFailedToSaveEpsXmlFileError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when deploying EPS configuration to local machine: Cannot save the configuration Xml file to local server - " + innerException.Message, innerException)
				, "29603"
				, "FailedToSaveEPSXmlFileError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error locating PDFreactor service.xml file.
		/// </summary>
		public static ErrorData GetFailedToLocateLocalPdfReactorServiceFileError(Exception innerException, object target)
		{
			// The PDFreactor records 29604 to 29609 are Warn. The exception is 29605, a
			// service.xml that cannot be deserialized, which is Error.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when updating PDFreactor configuration on local machine: Cannot locate the service.xml file, please verify that the PDFreactor has been installed correctly. " + innerException.Message, innerException)
				, "29604"
				, "FailedToLocateLocalPdfReactorServiceFile"
				, ErrorDataType.Warn
				, target);
		}

		/// <summary>
		/// Occurs when there is an error deserializing PDFreactor service.xml file.
		/// </summary>
		public static ErrorData GetFailedToDeserializeLocalPdfReactorServiceFileError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when updating PDFreactor configuration on local machine: Cannot de-serialize the service.xml file, please verify that the PDFreactor has been installed and configured correctly. " + innerException.Message, innerException)
				, "29605"
				, "FailedToDeserializeLocalPdfReactorServiceFile"
				, ErrorDataType.Error
				, target);
		}

		/// <summary>
		/// Occurs when there is an error restarting PDFreactor service.
		/// </summary>
		public static ErrorData GetFailedToRestartPdfReactorServiceError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when updating PDFreactor configuration on local machine: Cannot restart the service, please verify that the PDFreactor has been installed and configured correctly. " + innerException.Message, innerException)
				, "29606"
				, "FailedToRestartPdfReactorService"
				, ErrorDataType.Warn
				, target);
		}

		/// <summary>
		/// Occurs when there is an error setting up PDFreactor configuration.
		/// </summary>
		public static ErrorData GetUnexpectedPdfReactorConfigureServiceError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when updating PDFreactor configuration on local machine: " + innerException.Message, innerException)
				, "29607"
				, "UnexpectedPdfReactorConfigureService"
				, ErrorDataType.Warn
				, target);
		}

		/// <summary>
		/// Occurs when PDFreactor installation information cannot be found in the registry
		/// </summary>
		public static ErrorData GetFailedToFindPdfReactorInstallationError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An error occurred when updating PDFreactor configuration on local machine. Unable to find the installation information about PDFreactor in the registry, please verify that the PDFreactor has been installed and configured correctly: " + innerException.Message, innerException)
				, "29608"
				, "FailedToFindPdfReactorInstallation"
				, ErrorDataType.Warn
				, target);
		}

		/// <summary>
		/// Occurs when there is an error writing to PDFreactor service.xml or node.xml file.
		/// </summary>
		public static ErrorData GetFailedToConfigurePdfReactorFileError(Exception innerException, string filepath, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An error occurred when updating PDFreactor configuration file " + filepath + " on local machine: " + innerException.Message, innerException)
				, "29609"
				, "FailedToConfigurePdfReactorFile"
				, ErrorDataType.Warn
				, target);
		}

		/// <summary>
		/// Occurs when the specified windows service is not installed on the local machine.
		/// </summary>
		/// <param name="serviceName">Name of the windows service.</param>
		/// <returns>ErrorData containing information about the failure.</returns>
		public static ErrorData GetServiceMissing(string serviceName, object target)
		{
			// No inner exception is attached; the record carries only the service name. A null
			// serviceName interpolates as empty text.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"Service {serviceName} is not installed.")
				, "24910"
				, "ServiceMissing"
				, ErrorDataType.NotFound
				, target);
		}

		/// <summary>
		/// Occurs when the specified windows service does not stop in a reasonable amount of time.
		/// </summary>
		/// <param name="serviceName">Name of the windows service.</param>
		/// <param name="waitSeconds">Number of seconds this method waited for the service to stop before timing out.</param>
		/// <param name="innerException">The exception that actually caused the error to occur, if there was one.</param>
		/// <returns>ErrorData containing information about the failure.</returns>
		public static ErrorData GetStopServiceTimedOut(string serviceName, int waitSeconds, Exception innerException, object target)
		{
			// waitSeconds is used only in the message text. The service timeout and
			// missing-service codes use the 249xx range, apart from the 29xxx codes used elsewhere
			// in this class.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"Could not stop service {serviceName} within {waitSeconds} seconds.", innerException)
				, "24901"
				, "StopServiceTimeout"
				, ErrorDataType.Timeout
				, target);
		}

		/// <summary>
		/// The start counterpart of GetStopServiceTimedOut. It has the same shape and Timeout type,
		/// with code 24902 beside the stop timeout's 24901.
		/// </summary>
		public static ErrorData GetStartServiceTimedOut(string serviceName, int waitSeconds, Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"Could not start service {serviceName} within {waitSeconds} seconds.", innerException)
				, "24902"
				, "StartServiceTimeout"
				, ErrorDataType.Timeout
				, target);
		}

		/// <summary>
		/// Occurs when there is an error Stopping, Starting, Finding, or Updating a service
		/// </summary>
		public static ErrorData GetUnexpectedServiceError(string serviceName, Exception innerException, object target)
		{
			// Code 29612 sits among the EPS 2961x codes, although serviceName can name any
			// service.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"Unexpected error occurred when modifying service: {serviceName}. See associated exception for more details: {innerException.Message}", innerException)
				, "29612"
				, "UnexpectedServiceError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error locating EPS service.
		/// </summary>
		public static ErrorData GetFailedToLocateEpsServiceError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when setting EPS username and password on local machine: Could not locate a valid install of EPS, please verify that EPS has been installed correctly. " + innerException.Message, innerException)
				, "29610"
				, "FailedToLocateEpsService"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an unexpected error setting EPS username and password.
		/// </summary>
		public static ErrorData GetUnexpectedEpsUserPassError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when setting EPS username and password on local machine: " + innerException.Message, innerException)
				, "29611"
				, "UnexpectedEpsUserPassError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an unexpected error getting EPS service status.
		/// </summary>
		public static ErrorData GetUnexpectedGetEpsStatusError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when getting EPS status: " + innerException.Message, innerException)
				, "29620"
				, "UnexpectedGetEpsStatusError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if failed to locate EPS service
		/// </summary>
		public static ErrorData GetFailedToFindEpsServiceError(Exception innerException, Epic.Release.Diagnostics.IAutomationObservable target)
		{
			// This method and GetFailedToOpenMaintModeFileError take an IAutomationObservable
			// target instead of object, so callers must supply that type.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Failed to locate a valid install of EPS. Verify that EPS has been installed correctly.", innerException)
				, "29621"
				, "FailedToFindEpsServiceError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if failed to open maintenance mode file
		/// </summary>
		public static ErrorData GetFailedToOpenMaintModeFileError(Exception innerException, Epic.Release.Diagnostics.IAutomationObservable target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Failed to open maintenance mode file due to error: " + innerException.Message, innerException)
				, "29622"
				, "FailedToOpenMaintModeFileError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if unexpected error occurs setting EPS service mode
		/// </summary>
		public static ErrorData GetUnexpectedSetEpsServiceModeError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("An unexpected error occurred when setting the service mode of the EPS service: " + innerException.Message, innerException)
				, "29630"
				, "UnexpectedSetEpsServiceModeError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if failed to write to maintenance mode file
		/// </summary>
		public static ErrorData GetFailedToWriteToMaintModeFileError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Failed to write service mode information into maintenance mode file due to error: " + innerException.Message, innerException)
				, "29631"
				, "FailedToWriteToMaintModeFileError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if maintenance mode file cannot be found
		/// </summary>
		public static ErrorData GetMaintModeFileNotFoundError(Exception innerException, object target)
		{
			// The message is fixed and only attaches innerException, so the record reads the same
			// whatever caused the file to be missing.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Maintenance Mode file could not be located. Update and restart the instance of Epic Print Service.", innerException)
				, "29632"
				, "MaintModeFileNotFoundError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if failed to perform service operation on EPS service
		/// </summary>
		public static ErrorData GetFailedEpsServiceOperationError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Failed to perform service operation on EPS service due to error: " + innerException.Message, innerException)
				, "29633"
				, "FailedEpsServiceOperationError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if printer driver not found
		/// </summary>
		public static ErrorData GetPrinterDriverNotInstalledError(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException("Printer driver not found. " + innerException.Message, innerException)
				, "29651"
				, "PrinterDriverNotInstalledError"
				, ErrorDataType.Validation
				, target);
		}

		/// <summary>
		/// Occurs when there is an error creating a wmi object
		/// </summary>
		public static ErrorData GetFailedToCreateWmiObjectError(Exception innerException, object target)
		{
			// target.ToString() is part of the message, so target must be non-null here. The same
			// holds for 29653, 29654 and 29656, where target stands for the WMI class or printer.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred when creating WMI instance for class {target.ToString()}. " + innerException.Message, innerException)
				, "29652"
				, "FailedToCreateWmiObjectError"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error setting up print spooler.
		/// </summary>
		public static ErrorData GetFailedToSetupPrintSpooler(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred when setting up print spooler for printer {target.ToString()}. " + innerException.Message, innerException)
				, "29653"
				, "FailedToSetupPrintSpooler"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Occurs when there is an error getting WMI instances
		/// </summary>
		public static ErrorData GetFailedToGetAllInstancesOfWmiObject(Exception innerException, object target)
		{
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred when getting WMI instances of class {target.ToString()}. " + innerException.Message, innerException)
				, "29654"
				, "FailedToGetAllInstancesOfWmiObject"
				, ErrorDataType.Fatal
				, target);
		}

		/// <summary>
		/// Error if port number doesn't match
		/// </summary>
		public static ErrorData GetPortNumberNotMatchError(Exception innerException, object target)
		{
			// The inner message is used verbatim with no prefix, so the thrower's text is all the
			// record says about the mismatch.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException(innerException.Message, innerException)
				, "29655"
				, "PortNumberNotMatch"
				, ErrorDataType.Validation
				, target);
		}

		/// <summary>
		/// Error when setting default tray
		/// </summary>
		public static ErrorData GetFailedToSetDefaultTray(string message, object target)
		{
			// This method takes a message string instead of an exception, so no inner exception is
			// attached.
			return KnowledgebaseProviderBase.CreateErrorData(new ApplicationException($"An unexpected error occurred setting the default tray on printer {target.ToString()}: " + message)
				, "29656"
				, "FailedToSetDefaultTray"
				, ErrorDataType.Fatal
				, target);
		}
	}
}
