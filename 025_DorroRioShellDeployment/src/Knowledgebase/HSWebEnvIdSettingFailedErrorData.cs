/*
 * Wraps a failure to set a package's environment ID. The message names the application and the ID,
 * appends the inner message, and keeps the inner exception as cause.
 */
using Epic.Release.Diagnostics;
using System;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class HSWebEnvIdSettingFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// target, its EnvironmentConfiguration and innerException are all dereferenced while the
		/// message is built, so none may be null.
		/// </summary>
		public HSWebEnvIdSettingFailedErrorData(Exception innerException, HyperspaceWebPackage target)
			: base(new ApplicationException($"An error occurred when setting the environment ID for application {target.ApplicationName} to {target.EnvironmentConfiguration.Id}: " + innerException.Message, innerException),
				"25036", // kbNumber
				"HSWebEnvIdSettingFailed", // telemetryTag
				ErrorDataType.InfrastructureInconsistency, // errorDataType
				target)
		{
		}
	}
}
