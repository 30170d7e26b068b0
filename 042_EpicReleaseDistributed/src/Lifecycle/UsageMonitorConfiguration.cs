/*
 * Stores one usage monitor entry as strings: the builder's type name plus the configuration's JSON
 * and type name, which the Configuration property converts to and from a typed object. The copy
 * constructor duplicates these strings.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Extensions;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.Lifecycle
{
    public class UsageMonitorConfiguration
    {
        public UsageMonitorConfiguration()
        {
        }

        public UsageMonitorConfiguration( UsageMonitorConfiguration configuration )
        {
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            UsageMonitorBuilderClassName = configuration.UsageMonitorBuilderClassName;
            SerializedConfiguration = configuration.SerializedConfiguration;
            ConfigurationClassName = configuration.ConfigurationClassName;
        }

        public string UsageMonitorBuilderClassName { get; set; }

        /// <summary>
        /// Left out of JSON because the two string properties below carry its content.
        /// </summary>
        [ JsonIgnore ]
        public object Configuration
        {
            // Deserialization happens on every read, with the type resolved from
            // ConfigurationClassName by Type.GetType; editing the returned object leaves
            // SerializedConfiguration unchanged.
            get => JsonSerializationHelper.ConvertFromJson( SerializedConfiguration, Type.GetType( ConfigurationClassName ) );
            internal set
            {
                if ( value == null )
                {
                    // Null becomes empty JSON text plus the object type name.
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
