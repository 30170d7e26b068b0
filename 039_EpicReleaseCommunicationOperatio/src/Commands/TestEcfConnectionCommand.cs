using System.Management.Automation;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
    /// <summary>
    /// Cmdlet to test connection to ECF
    /// </summary>
    [Cmdlet(CmdletVerb, CmdletNoun, ConfirmImpact = ConfirmImpact.None)]
    [OutputType(typeof(void))]
    public class TestEcfConnectionCommand : Cmdlet
    {
        private const string CmdletVerb = "Test";
        private const string CmdletNoun = "ECSMECFConnection";

        /// <summary>
        /// Cmdlet to Test
        /// </summary>
        public const string CmdletName = CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// ESCM Environment configurations
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [OdbEnvironmentTransformation(IsArray = true)]
        public OdbEnvironment[] EnvironmentConfiguration { get; set; }

        /// <summary>
        /// Error Message Type to use for Error messages returned from this cmdlet
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public MessageType ErrorMessageType { get; set; }
        
        /// <summary>
        /// Perform the cmdlet operation
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            // A new runner and connection factory are created for each pipeline record, so no
            // connection state is shared between records.
            var runner = new TestEcfConnectionOdbCmdletRunner(new DefaultOdbConnectionFactory());
            // The observer is disposed when the block ends, which limits it to this single run.
            using (new CmdletObserver(this, runner))
            {
                // Every environment bound for this record is tested with the same error message
                // type.
                runner.Run(EnvironmentConfiguration, ErrorMessageType);
            }
        }
    }
}
