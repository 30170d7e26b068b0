using System;
using System.Linq;
using Epic.Release.Diagnostics;
using Newtonsoft.Json;

namespace Epic.Release.Data
{
    /// <summary>
    /// Builds a T from a <see cref="SerializedBuilderSpecification"/>: the configuration JSON is read as the named
    /// configuration type, the named builder is constructed with the provider's context (else without arguments),
    /// and builds the object (a <see cref="SerializedBuilderBase{TInterface}"/>, or an operation factory).
    /// </summary>
    public class JsonSpecificationDeserializer<T>
    {
        private readonly IBuildContextProvider _contextProvider;

        /// <summary>
        /// For builders that take no context.
        /// </summary>
        public JsonSpecificationDeserializer() : this(new EmptyContextProvider())
        {
        }

        public JsonSpecificationDeserializer(IBuildContextProvider contextProvider)
        {
            _contextProvider = contextProvider ?? throw new ArgumentNullException(nameof(contextProvider));
        }

        public T Deserialize(SerializedBuilderSpecification specification)
        {
            if (specification == null)
                throw new ArgumentNullException(nameof(specification));

            Type builderType = FindType(specification.BuilderClassName);
            // A builder that needs no configuration is named without a configuration type.
            Type configurationType = string.IsNullOrEmpty(specification.ConfigurationClassName) ? null : FindType(specification.ConfigurationClassName);
            object configuration = configurationType == null || string.IsNullOrEmpty(specification.SerializedConfiguration)
                ? null
                : JsonConvert.DeserializeObject(specification.SerializedConfiguration, configurationType, SpecificationTypeName.Settings);

            object[] context = _contextProvider.GetContext() ?? new object[0];
            bool takesContext = context.Length > 0 && builderType.GetConstructors().Any(c => c.GetParameters().Length == context.Length);
            object builder = takesContext ? Activator.CreateInstance(builderType, context) : Activator.CreateInstance(builderType);

            switch (builder)
            {
                case ISerializedBuilder<T> serializedBuilder:
                    return serializedBuilder.Build(configuration);
                case IObservableOperationFactory factory:
                    return (T)factory.Create(configuration);
                default:
                    throw new InvalidOperationException(builderType.FullName + " does not build " + typeof(T).Name + ".");
            }
        }

        /// <summary>Resolves an assembly-qualified or full type name, also among the assemblies already loaded.</summary>
        private static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("The specification names no type.");
            Type type = Type.GetType(name, false);
            if (type != null)
                return type;
            string fullName = name.Split(',')[0].Trim();
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("Type " + name + " was not found.");
        }
    }
}
