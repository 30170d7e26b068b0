/*
 * Resolves a file path from the registry. It opens a key read-only, reads an install-directory
 * value and, when a name for one is configured, a subfolder value, then joins them with a relative
 * file path. A missing or empty install directory, or any exception, yields null instead of a
 * throw. Failures are reported through OnError, and each lookup is logged through OnDebug.
 */
namespace Epic.Release.Deployment.Actions
{
    using System;
    using Epic.Release.Diagnostics;
    using Epic.Release.IO;
    using Epic.Release.Windows;

    public class RegistryRelativePathLocatorOperation : ObservableOperationBase<string>
    {
        /// <summary>
        /// Supplies the key location, both value names and the relative file path; the factory only
        /// opens the key.
        /// </summary>
        private readonly RegistryRelativePathLocatorOperationInput _input;
        private readonly RegistryKeyFactory _registryKeyFactory;

        public RegistryRelativePathLocatorOperation(RegistryRelativePathLocatorOperationInput input,
            RegistryKeyFactory registryKeyFactory)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        public override string Execute()
        {
            try
            {
                // The key is disposed when the using block exits, including on the early null
                // return.
                using (var subKey = _registryKeyFactory.OpenKeyReadOnly(_input.RegistryKeyLocation))
                {
                    string installDirectory = this.GetSubKeyValue(subKey, _input.InstallDirectoryRegistryEntryName);
                    // Without an install directory no path can be built, and an empty value counts
                    // the same as an absent one.
                    if (string.IsNullOrEmpty(installDirectory))
                        return null;

                    // The subfolder part stays empty when no subfolder value name is configured.
                    string subfolder = string.Empty;
                    if (!string.IsNullOrEmpty(_input.SubfolderRegistryEntryName))
                        subfolder = this.GetSubKeyValue(subKey, _input.SubfolderRegistryEntryName);

                    string filePath = FileSystemOperations.CombinePath(installDirectory, subfolder,
                        _input.RelativeFilePath);
                    this.OnDebug("Located executable at: " + filePath);
                    return filePath;
                }
            }
            catch (Exception e)
            {
                // Any failure, including failing to open the key, is logged as unexpected and
                // becomes a null result, the same outcome as a missing value.
                this.OnError(new ErrorData(e, string.Empty, ErrorDataType.Unexpected, this));
                return null;
            }
        }

        private string GetSubKeyValue(IReadOnlyRegistryKey subKey, string valueName)
        {
            // The null-conditionals make a null key or an absent value yield null; non-string
            // values are converted with ToString.
            var value = subKey?.GetValue(valueName)?.ToString();
            if (value == null)
            {
                this.OnDebug("Registry value " + valueName + " not found in " +
                    _input.RegistryKeyLocation.Path + ".");
                return null;
            }

            this.OnDebug("Found registry value " + valueName);
            return value;
        }
    }
}
