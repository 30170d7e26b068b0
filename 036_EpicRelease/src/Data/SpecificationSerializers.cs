using System;
using Newtonsoft.Json;

namespace Epic.Release.Data
{
    /// <summary>
    /// Writes the <see cref="SerializedBuilderSpecification"/> that <see cref="JsonSpecificationDeserializer{T}"/> reads back:
    /// the builder type and its configuration as JSON.
    /// </summary>
    public class JsonSpecificationSerializer<TConfiguration, TBuilder, TInterface>
    {
        public SerializedBuilderSpecification GetSpecification(TConfiguration configuration)
        {
            Type configurationType = configuration == null ? typeof(TConfiguration) : configuration.GetType();
            return new SerializedBuilderSpecification
            {
                BuilderClassName = SpecificationTypeName.Of(typeof(TBuilder)),
                ConfigurationClassName = SpecificationTypeName.Of(configurationType),
                SerializedConfiguration = configuration == null ? null : JsonConvert.SerializeObject(configuration, SpecificationTypeName.Settings)
            };
        }
    }

    /// <summary>
    /// The specification of a builder that takes no configuration.
    /// </summary>
    public class StaticSpecificationSerializer<TBuilder, TInterface>
    {
        public SerializedBuilderSpecification GetSpecification()
        {
            return new SerializedBuilderSpecification
            {
                BuilderClassName = SpecificationTypeName.Of(typeof(TBuilder)),
                ConfigurationClassName = SpecificationTypeName.Of(typeof(object))
            };
        }
    }

    internal static class SpecificationTypeName
    {
        // "Full.Name, Assembly": found again whatever the assembly's version.
        internal static string Of(Type type) => type.FullName + ", " + type.Assembly.GetName().Name;

        // A member declared as an interface (such as a copy action's IDistributedFileInfo) carries its class's name.
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
    }
}
