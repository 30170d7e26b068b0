/*
 * Wraps an unexpected post-install failure for a package, naming the application and appending the
 * inner message, with the inner exception kept as cause.
 */
using Epic.Release.Diagnostics;
using System;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class UnexpectedHSWebPostInstallErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Both target and innerException are dereferenced while building the message, so neither
		/// may be null.
		/// </summary>
		public UnexpectedHSWebPostInstallErrorData(Exception innerException, HyperspaceWebPackage target)
			: base(new ApplicationException($"An unexpected error occurred during post-install setup for application {target.ApplicationName}: " + innerException.Message, innerException),
				"25050", // kbNumber
				"UnexpectedHSWebPostInstallError", // telemetryTag
				ErrorDataType.InfrastructureInconsistency, // errorDataType
				target)
		{
		}
	}
}
