/*
 * Wraps a failure to save a package's environment configuration, naming the application and
 * appending the inner message while keeping the inner exception as cause.
 */
using Epic.Release.Diagnostics;
using System;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class HSWebSaveEnvConfigErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Both target and innerException are dereferenced here, so neither may be null.
		/// </summary>
		public HSWebSaveEnvConfigErrorData(Exception innerException, HyperspaceWebPackage target)
			: base(new ApplicationException($"An error occurred when saving the environment configuration for application {target.ApplicationName}: " + innerException.Message, innerException),
				"25029", // kbNumber
				"HSWebSaveEnvConfigError", // telemetryTag
				ErrorDataType.InfrastructureInconsistency, // errorDataType
				target)
		{
		}
	}
}
