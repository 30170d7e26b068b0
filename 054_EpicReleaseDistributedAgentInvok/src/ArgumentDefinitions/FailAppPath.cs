/*
 * Fail app path argument: BasePath's validation, with its own description and error-message name.
 */
using System.IO;
using Epic.Release.ArgumentParsing;

namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	internal class FailAppPath : BasePath
	{
		public override string Description
		{
			get { return "Path to the app launched on failure"; }
		}

		protected  override string PathName
		{
			get
			{
				return "fail app path";
			}
		}
	}
}
