/*
 * Succeed app path argument: a BasePath with its own description and error name.
 */
namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	internal class SucceedAppPath : BasePath
	{
		public override string Description
		{
			get { return "Path to the app launched on success"; }
		}

		protected  override string PathName
		{
			get
			{
				return "succeed app path";
			}
		}
	}
}
