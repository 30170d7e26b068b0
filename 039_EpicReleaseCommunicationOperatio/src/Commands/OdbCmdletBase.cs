using System.Management.Automation;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
    /// <summary>
    /// Base of the cmdlets that run operational-database commands: opens a connection to the environment given
    /// before the records are processed (<see cref="_connection"/>) and closes it when the pipeline ends or stops.
    /// </summary>
    public abstract class OdbCmdletBase : PSCmdlet
    {
        /// <summary>The open connection to <see cref="EnvironmentConfiguration"/>.</summary>
        protected IOdbConnection _connection;

        /// <summary>
        /// The environment to connect to.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        [OdbEnvironmentTransformation(IsArray = false)]
        public OdbEnvironment EnvironmentConfiguration { get; set; }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            _connection = new DefaultOdbConnectionFactory().Create(EnvironmentConfiguration);
        }

        protected override void EndProcessing()
        {
            CloseConnection();
            base.EndProcessing();
        }

        protected override void StopProcessing()
        {
            CloseConnection();
            base.StopProcessing();
        }

        private void CloseConnection()
        {
            _connection?.Dispose();
            _connection = null;
        }
    }
}
