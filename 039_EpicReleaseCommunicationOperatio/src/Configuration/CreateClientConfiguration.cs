using Epic.Release.Diagnostics;
using Epic.Release.Text;
using System;
using System.IO;
using System.Linq;

namespace Epic.Release.Communication.OperationalDatabase.Configuration
{
    /// <summary>
    /// <para>
    /// This operation creates one or more dot env configuration file(s) at the target location
    /// The information will be exported in a portable dot env configuration file.
    /// </para>
    /// </summary>
    public class CreateClientConfiguration : ObservableOperationBase
    {
        private readonly CreateClientConfigurationModel _configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateClientConfiguration"/> Class
        /// </summary>
        /// <param name="configuration">Configuration required for the operation</param>
        public CreateClientConfiguration(CreateClientConfigurationModel configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        /// <summary>
        /// <see cref="ObservableOperationBase.Execute"/>
        /// </summary>
        public override void Execute()
        {
            var exporter = new ExportClientConfigurationHelper();
            // Routes the exporter's messages through this operation until every path is processed.
            using (SubscribeTo(exporter))
            {
                foreach (string path in _configuration.Paths)
                {
                    // Any invalid path ends the whole run with return. Files already written for
                    // earlier paths remain on disk.
                    if (string.IsNullOrWhiteSpace(path))
                    {
                        OnError(new ErrorData(new ArgumentNullException(nameof(path)), "Invalid path", ErrorDataType.Parameter, path));
                        return;
                    }

                    // Allow environment variables in the path specification
                    var fullPath = path.Contains("%") ? Environment.ExpandEnvironmentVariables(path) : path;

                    // Relative paths are rejected so the output location never depends on the
                    // working directory.
                    if (!Path.IsPathRooted(fullPath))
                    {
                        OnError(new ErrorData(new ArgumentException("The path should have a root."), "Failed to verify path root", ErrorDataType.Parameter, path));
                        return;
                    }

                    // Ensure that the path has the correct extension
                    if (!Path.HasExtension(fullPath) || Path.GetExtension(path) != ".env")
                    {
                        // The extension comparison is ordinal and case-sensitive, so ".ENV" is
                        // rejected.
                        OnError(new ErrorData(new ArgumentException("The path should have .env as its file extension."), "Failed to verify path extension", ErrorDataType.Parameter, path));
                        return;
                    }

                    try
                    {
                        OnDebug($"Environments to add: {_configuration.EnvironmentConfiguration.Select(s => s.Id).FormatCommaDelimited()}");
                        OnDebug($"Path: {fullPath}");
                        OnDebug($"Overwrite: {_configuration.Overwrite}");
                        exporter.CreateConfigurationFile(
                            fullPath,
                            _configuration.Overwrite,
                            _configuration.EnvironmentConfiguration,
                            _configuration.DefaultEnvId,
                            _configuration.ClientId,
                            _configuration.UseClientTimezone);
                    }
                    catch (Exception e)
                    {
                        // An export failure is reported and the loop moves on to the next path,
                        // unlike the validation failures above.
                        OnError(Knowledgebase.ExportingEnvConfigFailed(fullPath, e, this));
                    }
                }
            }
        }
    }
}
