using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.Configuration
{
    /// <summary>
    /// The configuration item needed for the test ecf connection operation
    /// </summary>
    public class TestEcfConnectionOperationModel
    {
        /// <summary>
        /// Gets or sets the environments to be tested
        /// </summary>
        public IEnumerable<OdbEnvironment> Environments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the test operation should skip connecting to the environments
        /// </summary>
        public bool ShouldSkip { get; set; }
    }
}
