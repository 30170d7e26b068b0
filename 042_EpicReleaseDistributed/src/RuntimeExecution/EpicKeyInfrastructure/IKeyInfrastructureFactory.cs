using DorroRio.Security.KeyInfrastructure;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Factory interface for creating <see cref="IKeyInfrastructure"/> objects.
    /// </summary>
    public interface IKeyInfrastructureFactory
    {
        /// <summary>
        /// Creates an <see cref="IKeyInfrastructure"/> for an environment with the given name.
        /// </summary>
        /// <param name="environmentName">The environment name.</param>
        /// <returns>The <see cref="IKeyInfrastructure"/>.</returns>
        IKeyInfrastructure Create(string environmentName);
    }
}
