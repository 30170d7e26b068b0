/*
 * Reports an error raised while counting active sessions on an instance. The message embeds the
 * instance name and ex.Message, ex stays the inner exception, and the category is Undefined.
 */
using System;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment.KnowledgebaseEx
{
	internal class HSWebSessionCountErrorData : KnowledgebaseErrorData
	{
		public HSWebSessionCountErrorData(string instance, Exception ex, HyperspaceWebSessionCountGetter target)
			: base(new ApplicationException($"Checking the active session count on instance {instance} raised an error: {ex.Message}.", ex),
				"45250", // kbNumber
				"HSWebSessionCountError", // telemetryTag
				ErrorDataType.Undefined, // errorDataType
				target)
		{
		}
	}
}
