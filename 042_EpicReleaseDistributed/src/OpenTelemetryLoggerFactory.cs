/*
 * Builds an OpenTelemetry-backed logger for the knowledgebase and returns null when telemetry is
 * disabled, the collector service is absent or setup fails. Create replaces a single static logger
 * factory, disposing any earlier one. Shutdown disposes that same factory at process exit so that
 * pending logs are flushed.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Settings;
using Epic.Observability.Telemetry.Logging;
using Microsoft.Extensions.Logging;
using OpenTelemetry.Exporter;
using OpenTelemetry.Logs;
using OpenTelemetry.Resources;
using System;
using System.ServiceProcess;

namespace Epic.Release.Distributed
{
    public static class OpenTelemetryLoggerFactory
    {
        /// <summary>
        /// Shared by Create and Shutdown; it stays null until a Create call gets past the enabled
        /// and service checks.
        /// </summary>
        private static ILoggerFactory _msLoggerFactory;

        public static IKnowledgebaseLogger Create(OpenTelemetryLoggingConfiguration config, IKnowledgebaseLogger eventLogger = null)
        {
            // Callers must handle null, which means that no telemetry logger is used.
            if (!config.Enabled || !IsCollectorServiceInstalled(config.CollectorServiceName))
            {
                return null;
            }

            // Build and cache the logger factory. The LoggerProvider is owned by the factory's DI container and lives for the process lifetime.
            try
            {
                // Disposing the previous factory means loggers handed out by an earlier Create
                // belong to a disposed factory.
                _msLoggerFactory?.Dispose();
                _msLoggerFactory = LoggerFactory.Create(builder => {
                    builder.AddOpenTelemetry(logging =>
                    {
                        logging.SetResourceBuilder(ResourceBuilder.CreateDefault().AddEpicResourceAttributes(config.ServiceName, null, config.HostName));
                        logging.AddOtlpExporter(options =>
                        {
                            // A malformed CollectorEndpoint makes new Uri throw a
                            // UriFormatException.
                            options.Endpoint = new Uri(config.CollectorEndpoint);
                            // Sends OTLP over HTTP using protobuf encoding instead of gRPC.
                            options.Protocol = OtlpExportProtocol.HttpProtobuf;
                        });
                    });
                });

                // Every error logged through the adapter carries this category name.
                Microsoft.Extensions.Logging.ILogger msLogger = _msLoggerFactory.CreateLogger("EpicSatellite");
                return new OpenTelemetryLoggerAdapter(msLogger);
            }
            catch (Exception ex)
            {
                // Don't fail install or execution because of a telemetry issue
                try { ((Epic.Release.Diagnostics.ILogger)eventLogger)?.WriteWarning("Failed to set up OpenTelemetry logging: " + ex.Message); } catch { }
                // Setup failure returns null, the same as disabled telemetry, so callers need only
                // a single check.
                return null;
            }
        }

        /// <summary>
        /// Flushes and disposes the cached OpenTelemetry providers. Call once at process exit.
        /// </summary>
        public static void Shutdown()
        {
            // Errors during flush or dispose are ignored so they never block process exit.
            try { _msLoggerFactory?.Dispose(); } catch { }
        }

        private static bool IsCollectorServiceInstalled(string serviceName)
        {
            try
            {
                using (var sc = new ServiceController(serviceName))
                {
                    // Reading Status throws when no service by that name exists; the constructor
                    // alone does not check this.
                    _ = sc.Status;
                    return true;
                }
            }
            catch
            {
                // Any failure, including lack of access, is treated as the service not being
                // installed.
                return false;
            }
        }
    }
}
