using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
    /// <summary>
    /// Test-ECSMECFConnection's work: opens a connection to each environment and closes it again; a failure is
    /// reported as the message type the caller asked for, and the other environments are still tested.
    /// </summary>
    public class TestEcfConnectionOdbCmdletRunner : AutomationObservableBase
    {
        private readonly IOdbConnectionFactory _connectionFactory;

        public TestEcfConnectionOdbCmdletRunner(IOdbConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory ?? throw new ArgumentNullException(nameof(connectionFactory));
        }

        public void Run(OdbEnvironment[] environments, MessageType errorMessageType)
        {
            foreach (OdbEnvironment environment in environments ?? new OdbEnvironment[0])
            {
                try
                {
                    OnVerbose("Opening connection to " + environment.Id);
                    using (_connectionFactory.Create(environment))
                    {
                        OnVerbose("Successfully connected to " + environment.Id);
                    }
                }
                catch (Exception ex)
                {
                    string message = "Failed to connect to " + environment.Id + ". " + ex.Message;
                    var error = new Exception(message, ex);
                    switch (errorMessageType)
                    {
                        case MessageType.Error:
                            OnError(new ErrorData(error, string.Empty, ErrorDataType.Operational, environment));
                            break;
                        case MessageType.Warning:
                            OnWarning(new ErrorData(error, string.Empty, ErrorDataType.Operational, environment));
                            break;
                        case MessageType.Debug:
                            OnDebug(message);
                            break;
                        default:
                            OnVerbose(message);
                            break;
                    }
                }
            }
        }
    }
}
