using System;
using DorroRio.Serialization;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;
using Newtonsoft.Json.Linq;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Data transfer object to download and call a generic code package
    /// </summary>
    [Serializable]
    public class CodeData : IDistributedActionData
    {
        /// <summary>
        /// The configuration needed to construct an executable object of a specific type.
        /// </summary>
        public SerializedBuilderSpecification BuilderSpecification { get; set; }

        /// <summary>
        /// Whether this code requires to run with a Satellite administrator user instead of a specific service account specified in database
        /// </summary>
        public bool OverrideDefaultImpersonation { get; set; }

        /// <summary>
        /// Whether with this code requires additional context from which it was called and therefore requires Satellite to provide that context in the call to execute
        /// </summary>
        public CodeActionContextRequirements ContextRequirements { get; set; }

        /// <summary>
        /// A sanitized name of the type to create
        /// </summary>
        /// <remarks>This member is provided so the Satellite client can deserialize older versions of configuration. It should not be used outside of serialization.</remarks>
        [Obsolete("This member is provided so the Satellite client can deserialize older versions of configuration. It should not be used outside of serialization.")]
        public string TypeName
        {
            // Legacy setters have no getter, so Json.NET fills them when reading older payloads
            // but never writes them. Whichever runs first creates the default specification, and
            // the others fill in their fields. A BuilderSpecification read after them replaces
            // their values.
            set
            {
                if (BuilderSpecification == null)
                {
                    BuilderSpecification = GenerateLegacyDefaultSpecification();
                }

                BuilderSpecification.BuilderClassName = value;
            }
        }

        /// <summary>
        /// A sanitized name of the data type to be passed to the constructor of <see cref="TypeName"/>.
        /// </summary>
        /// <remarks>This member is provided so the Satellite client can deserialize older versions of configuration. It should not be used outside of serialization.</remarks>
        [Obsolete("This member is provided so the Satellite client can deserialize older versions of configuration. It should not be used outside of serialization.")]
        public string DataTypeName
        {
            set
            {
                if (BuilderSpecification == null)
                {
                    BuilderSpecification = GenerateLegacyDefaultSpecification();
                }

                BuilderSpecification.ConfigurationClassName = value;
            }
        }

        /// <summary>
        /// The configuration to be passed to the constructor of <see cref="TypeName"/>
        /// </summary>
        /// <remarks>This member is provided so the Satellite client can deserialize older versions of configuration. It should not be used outside of serialization.</remarks>
        [Obsolete("This member is provided so the Satellite client can deserialize older versions of configuration. It should not be used outside of serialization.")]
        public JObject Data
        {
            set
            {
                if (BuilderSpecification == null)
                {
                    BuilderSpecification = GenerateLegacyDefaultSpecification();
                }

                // A null value throws here. Json.NET's JObject.ToString writes indented JSON, and
                // that text is stored as the configuration.
                BuilderSpecification.SerializedConfiguration = value.ToString();
            }
        }

        /// <summary>
        /// Payloads that predate BuilderSpecification may omit DataTypeName or Data. These defaults
        /// apply then: object as the configuration type and an empty configuration.
        /// BuilderClassName stays unset until TypeName arrives.
        /// </summary>
        private static SerializedBuilderSpecification GenerateLegacyDefaultSpecification()
        {
            return new SerializedBuilderSpecification
            {
                ConfigurationClassName = typeof(object).GetSimplifiedAssemblyQualifiedName(),
                SerializedConfiguration = string.Empty
            };
        }
    }
}
