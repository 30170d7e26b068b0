using System;
using System.Security.Cryptography.X509Certificates;
using Epic.Release.Activation;
using Epic.Release.Data;

namespace Epic.Release.Distributed.ActionData;


/// <weight>2</weight>
/// <summary>
/// Distributed action data for performing activation on-premise.
/// </summary>
/// <inheritdoc />
[Serializable]
public class ActivationData : IDistributedActionData, IActivationData
{
    /// <inheritdoc/>
    public string ActivationTypeName { get; set; }

    /// <inheritdoc/>
    public string ActivationConfigurationTypeName { get; set; }

    /// <inheritdoc/>
    public string ActivationConfigurationData { get; set; }

    /// <summary>
    /// Builds an activation data <see cref="ActivationData"/> for the provided types and configuration.
    /// </summary>
    /// <typeparam name="TFactory">
    /// The type of the factory which inherits from <see cref="ComponentActivatorFactoryBase{TConfiguration}"/>.
    /// </typeparam>
    /// <typeparam name="TConfiguration">
    /// The type of the configuration for the factory.
    /// </typeparam>
    /// <param name="configuration">
    /// The configuration of the type <typeparam name="TConfiguration"/>.
    /// </param>
    /// <returns></returns>
    public static ActivationData Build<TFactory, TConfiguration>(TConfiguration configuration)
        where TFactory : ComponentActivatorFactoryBase<TConfiguration>
    {
        // This check comes first, because configuration.GetType below would otherwise fail with a
        // NullReferenceException.
        if (configuration == null) throw new ArgumentNullException(nameof(configuration));
        // The factory type comes from the generic argument. The configuration type is the runtime
        // type, which may be a subclass of TConfiguration. Both names are assembly-qualified so
        // they can be resolved by name on-premise.
        return new ActivationData
        {
            ActivationTypeName = typeof(TFactory).AssemblyQualifiedName,
            ActivationConfigurationTypeName = configuration.GetType().AssemblyQualifiedName,
            ActivationConfigurationData = JsonSerializationHelper.ConvertToJson(configuration)
        };
    }
}
