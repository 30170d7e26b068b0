/*
 * Holds one lifecycle manager entry as strings: the builder's type name, the configuration's JSON
 * and that configuration's type name. This lets the entry round-trip through JSON, while
 * Configuration rebuilds the typed object when asked, and the copy constructor copies the three
 * strings.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Extensions;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.Lifecycle
{
    public class LifecycleManagerConfiguration
    {
        public LifecycleManagerConfiguration()
        {
        }

        public LifecycleManagerConfiguration( LifecycleManagerConfiguration configuration )
        {
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            LifecycleManagerBuilderClassName = configuration.LifecycleManagerBuilderClassName;
            SerializedConfiguration = configuration.SerializedConfiguration;
            ConfigurationClassName = configuration.ConfigurationClassName;
        }

        public string LifecycleManagerBuilderClassName { get; set; }

        /// <summary>
        /// Excluded from JSON because SerializedConfiguration and ConfigurationClassName already
        /// carry its content.
        /// </summary>
        [ JsonIgnore ]
        public object Configuration
        {
            // Each read deserializes again, resolving the type with Type.GetType on the stored
            // name; changes to a returned object never reach SerializedConfiguration unless the
            // object is assigned back.
            get => JsonSerializationHelper.ConvertFromJson( SerializedConfiguration, Type.GetType( ConfigurationClassName ) );
            internal set
            {
                if ( value == null )
                {
                    // A null configuration is stored as empty JSON text tagged with the object
                    // type name.
                    SerializedConfiguration = string.Empty;
                    ConfigurationClassName = typeof( object ).GetSimplifiedAssemblyQualifiedName();
                }
                else
                {
                    SerializedConfiguration = JsonSerializationHelper.ConvertToJson( value );
                    ConfigurationClassName = value.GetType().GetSimplifiedAssemblyQualifiedName();
                }
            }
        }

        public string SerializedConfiguration { get; set; }

        public string ConfigurationClassName { get; set; }
    }
}
