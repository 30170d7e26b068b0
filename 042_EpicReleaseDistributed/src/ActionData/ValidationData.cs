using System;
using System.Security.Cryptography.X509Certificates;
using Epic.Release.Data;
using Epic.Release.Validation;

namespace Epic.Release.Distributed.ActionData;

/// <weight>2</weight>
/// <summary>
/// Distributed action data for performing validation on-premise.
/// </summary>
/// <inheritdoc />
[Serializable]
public class ValidationData : IDistributedActionData, IValidationParameters
{
    /// <inheritdoc/>
    public string ValidationSetTypeName { get; set; }

    /// <inheritdoc/>
    public string ValidationSetConfigurationTypeName { get; set; }

    /// <inheritdoc/>
    public string ValidationSetConfigurationData { get; set; }

    /// <summary>
    /// Builds a validation data <see cref="ValidationData"/> for the provided types and configuration.
    /// </summary>
    /// <param name="validationType">
    /// The type of the Validation Set
    /// </param>
    /// <param name="configuration">
    /// The configuration for the Validation Set
    /// </param>
    /// <returns></returns>
    public static ValidationData Build(Type validationType, object configuration)
    {
        // Assembly-qualified names let the receiving side load both types by name. The
        // configuration's runtime type is recorded, not its declared type. A null validationType
        // or configuration throws NullReferenceException here.
        return new ValidationData
        {
            ValidationSetTypeName = validationType.AssemblyQualifiedName,
            ValidationSetConfigurationTypeName = configuration.GetType().AssemblyQualifiedName,
            ValidationSetConfigurationData = JsonSerializationHelper.ConvertToJson(configuration)
        };
    }
}
