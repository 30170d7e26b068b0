/*
 * Writes a DWORD value of 1 named SchUseStrongCrypto under a LocalMachine key, in both the 64-bit
 * and 32-bit registry views, unless the model turns this off. The model's flag defaults to true.
 * Registry keys are opened through the injected factory. Any failure is reported through OnError
 * instead of escaping Execute.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using System;

namespace Epic.Release.Communication.OperationalDatabase.Configuration
{
    /// <summary>
    /// The configuration object need for a <see cref="SchUseStrongCryptoRegistryOperation"/>
    /// </summary>
    [Serializable]
    public class SchUseStrongCryptoRegistryOperationModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether the operation should persist
        /// the UseStrongCrypto registry key.
        /// </summary>
        public bool ShouldSetRegistryKey { get; set; } = true;
    }

    /// <summary>
    /// This operation handles writing the UseStrongCrypto Registry Key to disk
    /// so that .NET Apps can use SchUseStrongCrypto
    /// </summary>
    public class SchUseStrongCryptoRegistryOperation : ObservableOperationBase
    {
        private static readonly string KeyPath = @"SOFTWARE\Microsoft\.NETFramework\v4.0.30319";
        private static readonly string KeyName = "SchUseStrongCrypto";
        private static readonly int Value = 1;
        private const Microsoft.Win32.RegistryValueKind ValueKind = Microsoft.Win32.RegistryValueKind.DWord;

        private readonly SchUseStrongCryptoRegistryOperationModel _configuration;
        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>
        /// Null arguments throw here, so Execute and SetRegistryKey can use both fields without
        /// checks.
        /// </summary>
        public SchUseStrongCryptoRegistryOperation(SchUseStrongCryptoRegistryOperationModel configuration, RegistryKeyFactory registryKeyFactory)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            // Because the model defaults this flag to true, the skip only happens when a caller
            // sets it to false.
            if (!_configuration.ShouldSetRegistryKey)
            {
                OnVerbose("Skipping registry key because ECF over TLS is not in use.");
                return;
            }

            try
            {
                OnVerbose($"Setting 64-bit registry key {KeyPath}\\{KeyName} to {Value}");
                // The views are written one after the other, so if the 64-bit write throws, the
                // 32-bit view is never tried and the catch below reports that single failure.
                SetRegistryKey(Microsoft.Win32.RegistryView.Registry64);

                OnVerbose($"Setting 32-bit registry key {KeyPath}\\{KeyName} to {Value}");
                SetRegistryKey(Microsoft.Win32.RegistryView.Registry32);

                OnVerbose($"Successfully set {KeyName} registry key in both 32-bit and 64-bit registry paths.");
            }
            catch (Exception exception)
            {
                // Exceptions from either registry view end up here, so Execute does not throw for
                // registry problems.
                OnError(new ErrorData(exception, "Failed to set registry key", ErrorDataType.OperationalFramework, this));
            }
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it if missing, so running this again just
        /// overwrites the same value. Null keys are turned into exceptions so they reach Execute's
        /// catch.
        /// </summary>
        private void SetRegistryKey(Microsoft.Win32.RegistryView registryView)
        {
            using (var baseKey = _registryKeyFactory.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, registryView))
            {
                if (baseKey is null)
                {
                    throw new InvalidOperationException($"Failed to open base registry key for {KeyPath}");
                }

                using (var key = baseKey.CreateSubKey(KeyPath))
                {
                    if (key is null)
                    {
                        throw new InvalidOperationException($"Failed to create registry key {KeyPath}");
                    }

                    key.SetValue(KeyName, Value, ValueKind);
                }
            }
        }
    }
}
