/*
 * Wraps an InvalidOperationException listing the fields a Hyperspace Web package must have before
 * its status can be calculated, classed as invalid user input.
 */
using System;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class HSWebDepPkgMissingInfoForStatusErrorData : KnowledgebaseErrorData
	{
		public HSWebDepPkgMissingInfoForStatusErrorData(HyperspaceWebPackage target)
			: base(new InvalidOperationException("The application name, web site, physical path, version, trace directory, and environment id must be specified in order to calculate status."),
				"25060", // kbNumber
				"HSWebDepPkgMissingInfoForStatus", // telemetryTag
				ErrorDataType.UserInputInvalid, // errorDataType
				target)
		{
		}
	}
}
