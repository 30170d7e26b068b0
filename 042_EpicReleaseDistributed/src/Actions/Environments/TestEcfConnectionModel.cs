/*
 * Serializable input holding the environment array and skip flag that TestEcfConnectionFactory
 * copies into its operation model.
 */
using System;
using Epic.Release.Communication.OperationalDatabase;

namespace Epic.Release.Distributed.Actions.Environments
{
    [Serializable]
    public class TestEcfConnectionModel
    {
        public OdbEnvironment[] Environments { get; set; }

        public bool ShouldSkip { get; set; }
    }
}
