using System.Collections.Generic;
using OpenTelemetry.Resources;

namespace Epic.Observability.Telemetry.Logging
{
    /// <summary>
    /// Adds the service and host attributes every telemetry record of the agent carries.
    /// </summary>
    public static class EpicResourceBuilderExtensions
    {
        public static ResourceBuilder AddEpicResourceAttributes(this ResourceBuilder builder, string serviceName, string serviceVersion, string hostName)
        {
            builder.AddService(serviceName, serviceVersion: serviceVersion);
            if (!string.IsNullOrEmpty(hostName))
            {
                builder.AddAttributes(new[] { new KeyValuePair<string, object>("host.name", hostName) });
            }
            return builder;
        }
    }
}
