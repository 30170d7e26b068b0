/*
 * Assembles command-line argument strings for the telemetry agent installer from one of two
 * inputs, chosen by constructor: gateway collector input for the standalone gateway install, or
 * collector settings for installs and app-settings updates. Only the field matching the
 * constructor used is set, so each public method checks or relies on which one is present. Both
 * settings-based methods share the endpoint part, which is one metrics export endpoint per gateway
 * collector, or flags that clear remote export and keep metrics local.
 */
using System;
using System.Linq;
using System.Text;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.Settings;

namespace Epic.Release.Distributed.OpenTelemetry
{
    /// <summary>
    /// Builder class for constructing the command-line arguments for installing
    /// and configuring the telemetry agent.
    /// </summary>
    public class TelemetryAgentArgumentBuilder 
    {
        /// <summary>
        /// Null when built from gateway collector input; GetUpdateAppSettingArguments then throws,
        /// and GetInstallArguments returns through its gateway branch before touching it.
        /// </summary>
        private readonly CollectorSettings _collectorSettings;
        private readonly IGatewayCollectorArgumentBuilderInput _gatewayCollectorArgumentBuilderInput;
       
        /// <summary>
        /// Initializes a new instance of this <see cref="TelemetryAgentArgumentBuilder"/>
        /// </summary>
        /// <param name="gatewayCollectorArgumentBuilderInput">The <see cref="IGatewayCollectorArgumentBuilderInput"/>
        /// used to perform deployments.</param>
        public TelemetryAgentArgumentBuilder(IGatewayCollectorArgumentBuilderInput gatewayCollectorArgumentBuilderInput)
        {
            _gatewayCollectorArgumentBuilderInput = gatewayCollectorArgumentBuilderInput ?? throw new ArgumentNullException(nameof(gatewayCollectorArgumentBuilderInput));
        }

        /// <summary>
        /// Initializes a new instance of this <see cref="TelemetryAgentArgumentBuilder"/>
        /// </summary>
        /// <param name="collectorSettings">The <see cref="CollectorSettings"/> 
        /// used to perform settings updates on the collector service</param>
        public TelemetryAgentArgumentBuilder(CollectorSettings collectorSettings)
        {
            _collectorSettings = collectorSettings ?? throw new ArgumentNullException(nameof(collectorSettings));
        }

        /// <summary>
        /// Gets the argument string for updating the App Settings on the services.
        /// </summary>
        public string GetUpdateAppSettingArguments()
        {
            if (_collectorSettings == null)
            {
                throw new InvalidOperationException($"{nameof(CollectorSettings)} must be provided in order to generate app setting arguments.");
            }

            var commandArguments = ConstructEndpointArguments();
            
            // The result is the update flag, the endpoint arguments, the memory hard limit and the
            // force-restart flag, in that order, separated by single spaces.
            return $"{CollectorConstants.UpdateAppSettingsArgument} " +
                   $"{commandArguments} " +                   
                   $"{CollectorConstants.MemoryHardLimitArgument} {_collectorSettings.MemoryHardLimitMb} " +
                   $"{CollectorConstants.ForceRestartArgument}";
        }

        /// <summary>
        /// Gets the argument string for installing the services.
        /// </summary>
        public string GetInstallArguments()
        {
            // If the gateway collector argument builder is provided, invoke this legacy support
            // of standalone gateway collector.
            if (_gatewayCollectorArgumentBuilderInput != null) 
            {
                // Certificate and key paths are wrapped in double quotes so paths with spaces stay
                // one argument each; the URL and port are inserted as given.
                return $"{CollectorConstants.InstallArgument}" +
                $" {CollectorConstants.ForceArgument}" +
                $" {CollectorConstants.GatewayCollectorArgument}" +
                $" {CollectorConstants.MetricsExportEndpointArgument}" +
                $" {_gatewayCollectorArgumentBuilderInput.URL}" +
                $" {CollectorConstants.PortNumberArgument} {_gatewayCollectorArgumentBuilderInput.Port}" +
                $" {CollectorConstants.MemoryHardLimitArgument} {_gatewayCollectorArgumentBuilderInput.MemoryHardLimitMB}" +
                $" {CollectorConstants.TlsCertificateFilePathArgument} \"{_gatewayCollectorArgumentBuilderInput.CertificateFilePath}\"" +
                $" {CollectorConstants.TlsKeyFilePathArgument} \"{_gatewayCollectorArgumentBuilderInput.CertificateKeyFilePath}\"";
            }

            // Reached only when built from collector settings, so _collectorSettings is non-null
            // here.
            var commandArguments = ConstructEndpointArguments();

            return $"{CollectorConstants.InstallArgument} " +
                   $"{CollectorConstants.ForceArgument} " +                   
                   $"{commandArguments} " + 
                   $"{CollectorConstants.MemoryHardLimitArgument} {_collectorSettings.MemoryHardLimitMb}";
        }

        private string ConstructEndpointArguments()
        {
            var argumentBuilder = new StringBuilder();

            // A null or empty collector list takes the local-export branch instead of writing any
            // endpoint.
            if (_collectorSettings.GatewayCollectors != null && _collectorSettings.GatewayCollectors.Any())
            {
                var firstPass = true;
                foreach (var collector in _collectorSettings.GatewayCollectors)
                {
                    if (!firstPass)
                    {
                        argumentBuilder.Append(" ");
                    }

                    argumentBuilder.Append(FormatMetricsEndpointArgument(collector));
                    firstPass = false;
                }
            }
            else
            {
                argumentBuilder.Append(FormatNoMetricsEndpointArguments());
            }

            return argumentBuilder.ToString();
        }

        private static string FormatMetricsEndpointArgument(GatewayCollector collector)
        {
            return $"{CollectorConstants.MetricsExportEndpointArgument} \"https://{collector.Hostname}:{collector.Port}/v1/metrics\"";
        }

        private static string FormatNoMetricsEndpointArguments()
        {
            // Both flags are emitted together, clear first and local export second, separated by
            // one space.
            return $"{CollectorConstants.ClearMetricsExportEndpointArgument} {CollectorConstants.ExportMetricsLocallyArgument}";
        }
    }
}
