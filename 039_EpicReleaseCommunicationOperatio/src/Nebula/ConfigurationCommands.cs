/*
 * Runs the named command that fetches the CDN resource list, handing it to an ICommandRunner with
 * a connection the caller supplies.
 */
namespace Epic.Release.Communication.OperationalDatabase.Nebula
{
	public class ConfigurationCommands
	{
		private readonly ICommandRunner _runner;
		private const string NamespacePrefix = "Epic.Release.Deployment.";
		private const string GetResourceListCommand = NamespacePrefix + "GetNebulaCdnList";

		/// <summary>
		/// The public constructor uses a default CommandRunner; the internal one accepts any runner
		/// and rejects null.
		/// </summary>
		public ConfigurationCommands() : this(new CommandRunner()) { }

		internal ConfigurationCommands(ICommandRunner runner)
		{
			_runner = runner ?? throw new System.ArgumentNullException(nameof(runner));
		}

		public virtual GetListResponse GetResourceList(IOdbConnection connection)
		{
			return _runner.RunCommand<GetListResponse>(GetResourceListCommand, connection);
		}
	}
}
