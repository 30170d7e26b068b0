/*
 * Builds a new key infrastructure object for the given environment name; nothing is cached, so
 * each call returns a separate instance.
 */
using DorroRio.Security.KeyInfrastructure;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Factory class that creates <see cref="IKeyInfrastructure"/>
    /// </summary>
    public class KeyInfrastructureFactory : IKeyInfrastructureFactory
    {
        /// <inheritdoc/>
        public IKeyInfrastructure Create(string environmentName)
        {
            return new DorroRio.Security.KeyInfrastructure.EpicKeyInfrastructure(environmentName);
        }
    }
}
