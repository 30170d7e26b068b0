/*
 * Splash image path argument: a BasePath with its own description and error name.
 */
namespace Epic.Release.Distributed.AgentInvoker.ArgumentDefinitions
{
	internal class SplashImagePath : BasePath
	{
		public override string Description
		{
			get { return "The path to the splash screen image"; }
		}

		protected override string PathName
		{
			get
			{
				return "splash image path";
			}
		}
	}
}
