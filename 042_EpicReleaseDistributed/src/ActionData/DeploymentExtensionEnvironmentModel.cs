using System;
using DorroRio.Serialization;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Model representing a Service Framework environment
    /// </summary>
    [Serializable]
    public class DeploymentExtensionEnvironmentModel
    {
        /// <summary>
        /// There is no parameterless constructor, so Json.NET binds JSON names to these parameters.
        /// Values are stored as given, nulls included.
        /// </summary>
        public DeploymentExtensionEnvironmentModel(string name, string type)
        {
            Name = name;
            Type = type;
        }

        // The name of the environment
        public string Name { get; set; }

        // The type of the environment
        public string Type { get; set; }
    }
}
