using System;
using System.Management.Automation;
using System.Security;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase.Configuration
{
    /// <summary>
    /// An operation that tests connecting to ECF's using a Powershell operation model.
    /// </summary>
    public class TestEcfConnectionOperation : AutomationObservableBase, IObservableOperation
    {
        private readonly TestEcfConnectionOperationModel _model;
        private readonly IOdbConnectionFactory _odbConnectionFactory;

        /// <summary>
        /// A new operation using a powershell operation model and defaults for external dependencies.
        /// </summary>
        /// <param name="model">The operation model used to configure the operation.</param>
        public TestEcfConnectionOperation(TestEcfConnectionOperationModel model)
            : this(model, new DefaultOdbConnectionFactory())
        {
        }

        /// <summary>
        /// A new operation for testing.
        /// </summary>
        /// <param name="model">The operation model used to configure the operation.</param>
        /// <param name="odbConnectionFactory">A factory to create connections to the cache.</param>
        public TestEcfConnectionOperation(TestEcfConnectionOperationModel model, IOdbConnectionFactory odbConnectionFactory)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _odbConnectionFactory = odbConnectionFactory ?? throw new ArgumentNullException(nameof(odbConnectionFactory));
        }

        /// <summary>
        /// Test connecting to any ECF's specified
        /// </summary>
        public void Execute()
        {
            // The model decides when to skip; the check runs only when environments are
            // configured.
            if (_model.ShouldSkip)
            {
                OnVerbose("Skipping ECF test because no environments were found.");
                return;
            }

            foreach (OdbEnvironment environment in _model.Environments)
            {
                TestConnectionToEnvironment(environment);
            }

            // This is reported even when some environments produced warnings.
            OnVerbose("ECF connection test completed successfully.");
        }

        private void TestConnectionToEnvironment(OdbEnvironment configuration)
        {
            // Any failure becomes a warning rather than an exception, so one unreachable
            // environment does not stop the remaining ones from being tested.
            try
            {
                OnVerbose("Opening connection to " + configuration.Id);
                // The connection exists only to prove it can be made, so it is disposed at once.
                using (_odbConnectionFactory.Create(configuration))
                {
                    OnVerbose("Successfully connected to " + configuration.Id);
                }
            }
            catch (Exception ex)
            {
                // Only the original message is carried into the warning; the inner exception and
                // its stack trace are not attached.
                Exception error = new Exception("Failed to connect to " + configuration.Id + ". " + ex.Message);
                OnWarning(new ErrorData(error, string.Empty, ErrorDataType.Operational, this));
            }
        }
    }
}
